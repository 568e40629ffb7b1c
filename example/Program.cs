// Plays the game as Unity would start it: the menu, its Play button, the level with a pause on the way, and back out.
using UnityEngine;
using UnityEngine.UI;

Levels.List();
// LoadLevel only marks the menu for loading. The first Frame builds it after its updates, and the
// second gives its scripts Awake and Start.
Application.LoadLevel("MenuScene");
Engine.Frame();
Engine.Frame();
GameObject.Find("Menu").GetComponent<MenuScript>().StartLevel("Level1NewEnv");
// This frame builds the level, and its scripts start in the first frame of the loop below.
Engine.Frame();

Transform rider = GameObject.Find("Rider").transform;
GameController game = GameObject.Find("GameController").GetComponent<GameController>();
Image health = GameObject.Find("GreenBar").GetComponent<Image>();
float start = Time.time;
float nextLine = start;
bool pausedOnce = false;
while (game.lblTimer.text != "Time's Up")
{
	rider.Translate(Vector3.forward * 60 * Time.deltaTime);
	Engine.Frame();
	// Logs once per second of game time. nextLine steps by 1 rather than jumping to the current
	// time.
	if (Time.time >= nextLine)
	{
		nextLine += 1;
		GameObject car = GameObject.FindWithTag("Traffic");
		string carAt = car == null ? "" : " (one at z " + car.transform.position.z.ToString("f0") + ")";
		Debug.Log(Application.loadedLevelName + ": rider at z " + rider.position.z.ToString("f0") + ", cars on the road " + LaneWiseSpawnTraffic.NoOfVehiclesOnRoad + carAt + ", " + game.lblTimer.text + ", health " + health.fillAmount.ToString("f3"));
	}
	// After 12 game seconds the game pauses once. If pausing sets timeScale to 0, the 50 frames
	// have zero deltaTime and Time.time stands still.
	if (!pausedOnce && Time.time > start + 12)
	{
		pausedOnce = true;
		game.pausePress();
		for (int i = 0; i < 50; i++)
		{
			Engine.Frame();
		}
		Debug.Log("Paused for 50 frames: timeScale " + Time.timeScale + ", pause panel shown " + game.pausePanel.activeSelf + ", " + game.lblTimer.text);
		game.ResumeLevelPause();
	}
}
Debug.Log(game.lblTimer.text + ": timeScale " + Time.timeScale + ". Power-ups taken: " + (GameObject.Find("PowerUp1") == null) + " and " + (GameObject.Find("PowerUp2") == null) + ", shield vehicle at z " + GameObject.Find("ShieldVehicle").transform.position.z);

game.GoToMenu();
Engine.Frame();
Engine.Frame();
Engine.PressKey(KeyCode.Escape);
Engine.Frame();
// Find sees only active objects, so a non-null result means the panel is shown.
Debug.Log("Escape on the menu: exit panel shown " + (GameObject.Find("exitPanel") != null));
GameObject.Find("Menu").GetComponent<MenuScript>().ExitGame();
