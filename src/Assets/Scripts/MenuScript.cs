/*
 * Runs the main menu. Awake restores time scale, closes the settings animator and alternates
 * between two ad calls through the PlayerPrefs key Value: stored 1 runs the first and stores 2,
 * anything else runs the second and stores 1. Escape opens the exit panel and disables the play
 * and settings buttons until NoPress re-enables them. Other handlers toggle canvases and animator
 * state, load scenes, open external pages or quit.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuScript : MonoBehaviour
{
	public Canvas quitMenu;
	public Button startText; //Start Game button text;
	public Button exitText; // Quit Game button text;
	public Canvas startMenu; 
	
	public GameObject pauseMenu;
	public GameObject exitPanel;
	public GameObject btnPlay;
	public GameObject btnSetting;
	private bool breath;
	public Image timecicrleimage;
	private float fillStep;
	public Animator anim;
	private bool open;
	
	public void Awake ()
	{
		Time.timeScale = 1;
		anim.SetBool ("open", false);

		if(PlayerPrefs.GetInt("Value",0) == 1)
		{
			AdsHandler.Instance.ShowChartbost();
			PlayerPrefs.SetInt("Value",2);
		}else
		{
			AdsHandler.Instance.ShowUnityAd();
			PlayerPrefs.SetInt("Value",1);
		}

		print("Adddds");
	}
	
	// Use this for initialization
	void Start ()
	{
		fillStep = 0.009f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			exitPanel.SetActive (true);
			btnPlay.GetComponent<Button> ().enabled = false;
			btnSetting.GetComponent<Button> ().enabled = false;
		}
		
		
		if (breath) {
			
			// Image clamps fillAmount to 0–1, so stepping 0.009 per frame reaches exactly 0 after
			// about 112 frames, then resets to 1 and stops.
			if (timecicrleimage.GetComponent<Image> ().fillAmount != 0) {
				timecicrleimage.GetComponent<Image> ().fillAmount -= fillStep;
			}
			
			if (timecicrleimage.GetComponent<Image>().fillAmount == 0) {
				breath = false;
				timecicrleimage.GetComponent<Image> ().fillAmount = 1;
			}
			
		}
	}
	
	
	public  void ExitPress ()
	{
			quitMenu.enabled = true;
			startMenu.enabled = false;
			startText.enabled = false;
			exitText.enabled = false;

	}
	public void NoPress()
	{	
				exitPanel.SetActive (false);
				btnPlay.GetComponent<Button> ().enabled = true;
				btnSetting.GetComponent<Button> ().enabled = true;
	}
	
	public void pausePress()
	{
		pauseMenu.SetActive (true);
	}
	public  void btnSettings ()
	{

	}
	
	public  void AnimatorSettingBar ()
	{
		print ("Setting button Is working");
		// open starts false, so the first press sets the animator flag to true.
		open = !open;
		anim.SetBool ("open",open);
	}
	public void checkButtonClick ()
	{	
	}
	
	
	public void More ()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Privivan+Games");
		print ("More Apps");
	}
	public void Share ()
	{
		print ("Feed Back");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.privivangames.superbike.stunt.champion");
	}
	public void StartLevel(string levelToStart)
	{
		Application.LoadLevel(levelToStart);
	}
	public void ExitGame()
	{
		Application.Quit();
	}
}
