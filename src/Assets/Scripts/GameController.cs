using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the level countdown, pause state, timeScale and scene loads.
/// </summary>
public class GameController : MonoBehaviour 
{

	public static bool globalPaused;
	public static bool paused;
	public GameObject pausePanel;


	public Text lblScore; // show points;
	public Text lblTimer; // show time left;

	private int score; // store points;
	private float levelTime; // store time;
	
	public int SCORE
	{
		get
		{
			return score;
		}
	}

	public bool loadtimer;


	//time left display and 30 seconds timer;

	public float timeleft = 30.0f;

	// Use this for initialization
	void Start () 
	{
		loadtimer = true;
		globalPaused = false;
		paused = false;
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (loadtimer) 
		{
			//if level timer is not valid pause the level
			TimeCounter ();
		}
		else
		{
			Time.timeScale = 0;
		}

		// This overrides the branch above. timeScale is 0 while paused or the timer is off and 1
		// otherwise, so resuming only needs to clear paused.
		if (paused || !loadtimer) {
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1;
		}
	}

	/// <summary>
	/// Below 1 s the level pauses. timeScale 0 then makes deltaTime 0, so timeleft stops near 1
	/// rather than reaching 0.
	/// </summary>
	void TimeCounter()
	{
		//Reduce the timer;
		timeleft -= Time.deltaTime;
		
		//Display the time in one decimal place;
		lblTimer.text = "Games Ends in " + timeleft.ToString ("f1") + "s";
		
		//reaching 10 seconds LabelTime turns to red;
		if(timeleft < 10)
		{
			lblTimer.color = Color.red;
		}
		
		//when timer reachs 0 seconds show time's up and the pause panel;
		if((timeleft < 1))
		{
			lblTimer.text = "Time's Up";
			paused = true;
			pausePanel.SetActive(true);
		}
	}
	

	
	public void ReloadLevel()
	{
		AudioListener.pause = false;
		Application.LoadLevel ("Level1NewEnv");
	}
	public void GoToMenu()
	{
		AudioListener.pause = false;
		Application.LoadLevel ("MenuScene");
	}

	public void pausePress()
	{
		// "Value" switches between 1 and 2 so each pause shows the other ad call. An unset value
		// (0) takes the second branch. MenuScript.Awake shares this key.
		if(PlayerPrefs.GetInt("Value",0) == 1)
		{
			print("Pause Charboost ad");
			AdsHandler.Instance.ShowChartbost();
			PlayerPrefs.SetInt("Value",2);
		}else
		{
			print("Pause Unity ad");
			AdsHandler.Instance.ShowUnityAd();
			PlayerPrefs.SetInt("Value",1);
		}
		paused = true;
		// AudioListener.pause is global, so it stays set after a scene load unless cleared.
		AudioListener.pause = true;
		pausePanel.SetActive (true);
	}

	public void PauseGame()
	{
		//below for pause panal call
		paused = !paused;
	}

	//On Android and iOS, you can save the current game state just before the application gets closed and retrieve this state later.
	public void SaveScene()
	{
		PlayerPrefs.SetInt("CurrentSceneSaved", Application.loadedLevel);
	}

	public void LoadScene()
	{
		// If nothing was saved, GetInt returns 0 and build index 0 loads.
		Application.LoadLevel(PlayerPrefs.GetInt("CurrentSceneSaved"));
	}

	//for gameOver panel button
	public void ExitApplication()
	{
		Application.Quit();
	}
	
	public void LoadLevelPause()
	{
		//Setactive statecharges to false  here to remove panal ignore it
		pausePanel.SetActive (false);
		AudioListener.pause = false;
		
		Application.LoadLevel(Application.loadedLevel);
	}
	public void ResumeLevelPause()
	{
		//Setactive statecharges to false  here to remove panal ignore it

		//begins to resume the game
		paused = false;
		pausePanel.SetActive (false);
		AudioListener.pause = false;
	}
	
	public void LoadLevelFailed()
	{
		print("level Failed ad");
		Application.LoadLevel(Application.loadedLevel);
	}
	public void LoadLevelCompleted()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void NextLevelCompleted()
	{
		// On the last scene in the build this does nothing.
		if(Application.loadedLevel + 1 < Application.levelCount)
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}

	public void MenuLevelCompleted()
	{
		AudioListener.pause = false;
		Application.LoadLevel("MenuScene");
	}

	public void StartLevel(string levelToStart)
	{
		AudioListener.pause = false;
		Application.LoadLevel(levelToStart);
	}

}
