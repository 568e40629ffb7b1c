/*
 * Checks the menu scene. The constructor stops time and then loads MenuScene, so each test begins
 * with what the menu's scripts set on start. Tests call MenuScript's button methods directly and
 * check panels, canvases, button flags, the animator bool "open", log lines and PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	MenuScript menu;

	public MenuTests()
	{
		// Set to 0 so that the first test can see the menu start time again.
		Time.timeScale = 0;
		Load("MenuScene");
		menu = Find<MenuScript>("Menu");
	}

	[Fact]
	public void MenuOpensWithTimeRunningAndAnAdInTurn()
	{
		Assert.Equal(1, Time.timeScale);
		Assert.False(menu.anim.GetBool("open"));
		Assert.Contains("Ad: Unity Ads", log.ToString());
		// A second load gives the other ad, and PlayerPrefs Value is expected to be 2.
		Load("MenuScene");
		Assert.Contains("Ad: Chartboost", log.ToString());
		Assert.Equal(2, PlayerPrefs.GetInt("Value"));
	}

	[Fact]
	public void EscapeShowsTheExitPanelAndNoPressGivesTheButtonsBack()
	{
		Button play = Find<Button>("btnPlay");
		Button settings = Find<Button>("btnSetting");
		// The key is read in the next frame's Update and cleared at that frame's end.
		Engine.PressKey(KeyCode.Escape);
		Run(0.02f);
		Assert.True(menu.exitPanel.activeSelf);
		Assert.False(play.enabled || settings.enabled);
		menu.NoPress();
		Assert.False(menu.exitPanel.activeSelf);
		Assert.True(play.enabled && settings.enabled);
	}

	[Fact]
	public void ExitPressSwitchesToTheQuitCanvasAndExitGameQuits()
	{
		menu.ExitPress();
		Assert.True(menu.quitMenu.enabled);
		Assert.False(menu.startMenu.enabled || menu.startText.enabled || menu.exitText.enabled);
		menu.ExitGame();
		Assert.Contains("Application.Quit", log.ToString());
	}

	[Fact]
	public void SettingsBarOpensAndCloses()
	{
		menu.AnimatorSettingBar();
		Assert.True(menu.anim.GetBool("open"));
		menu.AnimatorSettingBar();
		Assert.False(menu.anim.GetBool("open"));
	}

	[Fact]
	public void MoreAndShareOpenTheStorePages()
	{
		menu.More();
		menu.Share();
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Privivan+Games", log.ToString());
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.privivangames.superbike.stunt.champion", log.ToString());
	}

	[Fact]
	public void PausePressShowsThePauseMenuAndStartLevelLoadsTheLevel()
	{
		menu.pausePress();
		Assert.True(menu.pauseMenu.activeSelf);
		menu.StartLevel("Level1NewEnv");
		Run(0.02f);
		Assert.Equal("Level1NewEnv", Application.loadedLevelName);
	}

	[Fact]
	public void StorePlayStartsTheGameLevel()
	{
		// The store script is added outside any level, and Play is called with no frame run first.
		Levels.Add<ManagerStoreScript>("Store").Play();
		Run(0.02f);
		Assert.Equal("Level1NewEnv", Application.loadedLevelName);
	}
}
