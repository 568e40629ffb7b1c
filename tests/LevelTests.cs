/*
 * Checks Level1NewEnv while it runs. The constructor loads the level with two frames and keeps the
 * rider's Transform and the GameController. Each test then places the rider by hand or runs
 * frames, and checks objects, the timer label, Time.timeScale, AudioListener.pause, PlayerPrefs
 * and the captured log. Run rounds seconds to whole 0.02-second frames, so paired waits bracket a
 * time limit by a few frames.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	Transform rider;
	GameController game;

	public LevelTests()
	{
		Load("Level1NewEnv");
		rider = GameObject.Find("Rider").transform;
		game = Find<GameController>("GameController");
	}

	/// <summary>
	/// Places the rider on the power-up line x -16 and runs one frame, whose fixed step finds any
	/// new box overlap and sends the enter message.
	/// </summary>
	void RideTo(float z)
	{
		rider.position = new Vector3(-16, 0.5f, z);
		Run(0.02f);
	}

	[Fact]
	public void PowerUp1ShowsItsEffectsForTenSeconds()
	{
		GameObject[] effects = rider.GetComponent<AITrafficMoveSelf>().PowerUp1_Effects;
		RideTo(100);
		Assert.All(effects, effect => Assert.True(effect.activeSelf));
		Assert.Null(GameObject.Find("PowerUp1"));
		Run(9.9f);
		// After 9.9 more seconds the first effect is still on; 0.2 seconds later ten seconds have
		// passed and every effect is off.
		Assert.True(effects[0].activeSelf);
		Run(0.2f);
		Assert.All(effects, effect => Assert.False(effect.activeSelf));
	}

	[Fact]
	public void PowerUp2PutsAShieldVehicleAheadOfTheRider()
	{
		RideTo(150);
		// Expected 20 units ahead of the power-up at z 150.
		Assert.Equal(170, GameObject.Find("ShieldVehicle").transform.position.z);
		Assert.Null(GameObject.Find("PowerUp2"));
	}

	[Fact]
	public void OvertakingTheRayCubeShowsTheScoreAndTrafficBesideIsLogged()
	{
		// This car skips Engine.Prefab, so it stays in the scene, at x -9 beside the rayCube at x
		// -24, z 300.
		Levels.Car().transform.position = new Vector3(-9, 0.5f, 300);
		RideTo(300);
		Assert.Equal("54555554", Find<Text>("Score").text);
		Assert.Contains("over take Right is Working", log.ToString());
	}

	[Fact]
	public void RidingOntoARoadPieceMovesTheOtherAhead()
	{
		// At z 70 the rider, 2 long, has left the first piece, which ends at 65.15, and touches
		// the second. The first piece then moves to 2 × 130.3 = 260.6. At z 200 the rider touches
		// that moved piece, which starts at 195.45, so the second moves to 130.3 + 260.6 = 390.9.
		RideTo(70);
		Assert.Equal(260.6, GameObject.Find("objcollide").transform.position.z, 1);
		RideTo(200);
		Assert.Equal(390.9, GameObject.Find("instacollider").transform.position.z, 1);
	}

	[Fact]
	public void HealthBarDrainsHalfAPointAFrame()
	{
		// Two load frames plus these fifty are expected to leave 0.745, a drop of 0.255 from a
		// full bar.
		Run(1);
		Assert.Equal(0.745, Find<Image>("GreenBar").fillAmount, 3);
	}

	[Fact]
	public void TimerCountsThirtySecondsDownToTimesUp()
	{
		Run(0.46f);
		Assert.Equal("Games Ends in 29.5s", game.lblTimer.text);
		Run(28.6f);
		Assert.Equal("Time's Up", game.lblTimer.text);
		Assert.True(game.pausePanel.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TimerTurnsRedUnderTenSecondsAndHoldsWhilePaused()
	{
		// The colour is checked just before and after about 20 seconds in, when ten of the thirty
		// seconds remain.
		Run(19.9f);
		Assert.NotEqual(Color.red, game.lblTimer.color);
		Run(0.1f);
		Assert.Equal(Color.red, game.lblTimer.color);
		game.pausePress();
		Run(0.02f);
		string shown = game.lblTimer.text;
		Run(1);
		Assert.Equal(shown, game.lblTimer.text);
		game.ResumeLevelPause();
		game.loadtimer = false;
		Run(0.04f);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PauseShowsAnAdAndStopsTimeAndAudio()
	{
		game.pausePress();
		Run(0.02f);
		Assert.Contains("Ad: Unity Ads", log.ToString());
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.True(game.pausePanel.activeSelf);
		game.PauseGame();
		Run(0.02f);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseAdsAlternateBetweenUnityAdsAndChartboost()
	{
		// Three presses with no frame between them: the ads are expected to alternate, and
		// PlayerPrefs Value to end at 1.
		game.pausePress();
		game.pausePress();
		game.pausePress();
		string[] ads = log.ToString().Split(Environment.NewLine).Where(line => line.StartsWith("Ad: ")).ToArray();
		Assert.Equal(new[] { "Ad: Unity Ads", "Ad: Chartboost", "Ad: Unity Ads" }, ads);
		Assert.Equal(1, PlayerPrefs.GetInt("Value"));
	}

	[Fact]
	public void ResumeRunsTimeAndAudioAgainAndHidesThePanel()
	{
		game.pausePress();
		Run(0.02f);
		game.ResumeLevelPause();
		Run(0.02f);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.False(game.pausePanel.activeSelf);
	}

	[Fact]
	public void LevelButtonsLoadTheirLevels()
	{
		(Action<GameController> press, string level)[] buttons =
		{
			(g => g.ReloadLevel(), "Level1NewEnv"),
			(g => g.GoToMenu(), "MenuScene"),
			(g => g.MenuLevelCompleted(), "MenuScene"),
			(g => g.LoadLevelPause(), "Level1NewEnv"),
			(g => g.LoadLevelFailed(), "Level1NewEnv"),
			(g => g.LoadLevelCompleted(), "Level1NewEnv"),
			(g => g.StartLevel("MenuScene"), "MenuScene"),
		};
		// Each case loads the level fresh, presses, runs one frame and checks for a new
		// GameController, so reloading the same level counts too.
		foreach ((Action<GameController> press, string level) in buttons)
		{
			Load("Level1NewEnv");
			GameObject before = GameObject.Find("GameController");
			press(before.GetComponent<GameController>());
			Run(0.02f);
			Assert.Equal(level, Application.loadedLevelName);
			Assert.NotSame(before, GameObject.Find("GameController"));
		}
		foreach (Action<GameController> fromPausePanel in new Action<GameController>[] { g => g.LoadLevelPause(), g => g.GoToMenu() })
		{
			Load("Level1NewEnv");
			game = Find<GameController>("GameController");
			game.pausePress();
			fromPausePanel(game);
			Run(0.02f);
			Assert.False(AudioListener.pause);
		}
	}

	[Fact]
	public void NextLevelCompletedLoadsNothingPastTheLastLevel()
	{
		// Only two levels are listed, so from the last one nothing loads and no error is logged.
		// An added empty Level2 then loads.
		game.NextLevelCompleted();
		Run(0.02f);
		Assert.Same(game, Find<GameController>("GameController"));
		Assert.DoesNotContain("Error", log.ToString());
		Engine.AddLevel("Level2", () => { });
		game.NextLevelCompleted();
		Run(0.02f);
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void SaveSceneKeepsTheLevelAndLoadSceneLoadsTheKeptOne()
	{
		game.SaveScene();
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentSceneSaved"));
		PlayerPrefs.SetInt("CurrentSceneSaved", 0);
		game.LoadScene();
		Run(0.02f);
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void ExitApplicationQuits()
	{
		game.ExitApplication();
		Assert.Contains("Application.Quit", log.ToString());
	}
}
