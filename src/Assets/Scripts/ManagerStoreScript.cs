using UnityEngine;
using UnityEngine.UI;

public class ManagerStoreScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	 /// <summary>
	 /// Loads by name, so "Level1NewEnv" must be in the build's scene list.
	 /// </summary>
	 public  void Play ()
	{
		Application.LoadLevel ("Level1NewEnv");
	}
}
