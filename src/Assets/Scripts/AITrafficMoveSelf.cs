/*
 * Handles the player vehicle's side checks and pickups. Each frame it casts 15-unit rays to the
 * right and left, starting 2 units off each side at height 0.5, and logs tagged vehicles or
 * markers alongside; a rayCube on the left also shows a fixed score text. On trigger contact,
 * PowerUp1 turns on three effect objects for ten seconds and PowerUp2 spawns ShieldVehicle 20
 * units ahead at ground level, each destroying the pickup. Start resets this class's static
 * vehicle counters and speed, restores time scale 1 and keeps the screen awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class AITrafficMoveSelf : MonoBehaviour {

	/// <summary>
	/// Needs at least three elements; the first three are switched together.
	/// </summary>
	public GameObject[] PowerUp1_Effects;
	
	public float speed;
	public GameObject[] trafficprefabs;
	Vector3 ForwardRayCast;
	Vector3 LeftRay;
	Vector3 RightRay;
	public int TotalTraffic=30;
	public int VehiclesIn = 0;
	public static int NoOfVehiclesOnRoad;
	public static int NoOfVehiclesOnRoadenemy;
	
	public GameObject CarBody;
	public Material AfterBomb;
	public Text Text_Speed;
	
	public GameObject EnemyCar;
	public GameObject[] Bushes_Trees;
	public AudioSource Collision_Sound;
	public int Spawningtime = 3;
	private float Target_Postition;
	public GameObject Explosion;

	bool flag;
	Material[] BlackMaterials;
	public AudioSource Boom;
	public GameObject ShieldVehicle;
	public Text Text_Score;
	
	public AudioSource Beeper;
	bool BeeperFlag = false;

	public Text Text_NearMisses;
	public Text Text_DestanceCoverd;
	
	public Image Image_Warning;

	public GameObject textScore;


	void Start () 
	{
		BeeperFlag = false;
		flag = true;
		// Time.timeScale carries across scene loads, so this undoes a zero left by a pause.
		Time.timeScale=1;
		
		NoOfVehiclesOnRoadenemy = 0;
		NoOfVehiclesOnRoad = 0;
		speed = 0;
		
		
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void GameOver()
	{
		
	}
	void Update()
	{
		Debug.DrawRay (new Vector3 ((transform.position.x+2), 0.5f, transform.position.z), Vector3.right * 15, Color.yellow);
		RaycastHit hit;
		// Ray height is fixed at 0.5 in world space rather than taken from the vehicle's y.
		if(Physics.Raycast(new Vector3((transform.position.x+2),0.5f,transform.position.z),Vector3.right,out hit,15) )
		{

			if (hit.collider.gameObject.tag == "Traffic") 
			{
					print("over take Right is Working Score on Right Show : ");
			}
			if (hit.collider.gameObject.tag == "rayCube") 
			{
				print("over take : ");
			}
			if (hit.collider.gameObject.tag == "TrafficU") 
			{
				print("over take : ");
			}
		}

		Debug.DrawRay (new Vector3 ((transform.position.x-2), 0.5f, transform.position.z), Vector3.left * 15, Color.yellow);
		if(Physics.Raycast(new Vector3((transform.position.x-2),0.5f,transform.position.z),Vector3.left,out hit,15) )
		{
			
			if (hit.collider.gameObject.tag == "Traffic") 
			{
				print("over take Left working Score on Left Show Score on Left : ");
			}
			if (hit.collider.gameObject.tag == "rayCube") 
			{


				// Writes a fixed string and shows the score object on each frame a rayCube is to
				// the left.
				Text_Score.text = "54555554";
				textScore.SetActive (true);

				print("over take : ");
			}
			if (hit.collider.gameObject.tag == "TrafficU") 
			{
				print("over take : ");
			}
		}
	}
	void SpeedUpValueChange()
	{
		PowerUp1_Effects[0].SetActive (false);
		PowerUp1_Effects[1].SetActive (false);
		PowerUp1_Effects[2].SetActive (false);
	}
	void EnableScoreText()
	{
		textScore.SetActive (true);
	}

	//	Collider here
	void OnTriggerEnter(Collider other) 
	{

		if (other.gameObject.tag == "PowerUp1") 
		{

			PowerUp1_Effects[0].SetActive (true);
			PowerUp1_Effects[1].SetActive (true);
			PowerUp1_Effects[2].SetActive (true);
			// A second PowerUp1 within ten seconds queues another call, and the first one still
			// turns the effects off on its original schedule.
			Invoke ("SpeedUpValueChange", 10f);
			Destroy(other.gameObject);
		}

		else if (other.gameObject.tag == "PowerUp2") 
		{
			
			GameObject Shield = (GameObject)Instantiate (ShieldVehicle, transform.position, Quaternion.identity);
			// The shield is moved to y 0 and z plus 20 after being created at the vehicle's
			// position.
			Shield.transform.position=new Vector3(transform.position.x, 0 , transform.position.z+20); 
			Destroy(other.gameObject);
		}
		// This is a separate if, so Traffic and TrafficU contacts are logged even after a pickup
		// branch ran.
		if (other.gameObject.tag == "Traffic") 
		{

			print("Trigger enter with traffic");
		}
		
		if (other.gameObject.tag == "TrafficU") 
		{
			
			print("Trigger enter with trafficU");
		}

	}
}
