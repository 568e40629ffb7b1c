/*
 * Spawns traffic in batches of four, one random prefab from each lane array, every Spawningtime
 * seconds while static NoOfVehiclesOnRoad is below TotalTraffic. AITrafficMove and DestroyTraffic
 * decrement that count when they destroy a vehicle. Start replaces the inspector values with 8 and
 * 3. Hidden toggles child renderers and repeats through HideMe.
 */
using UnityEngine;	//Calls Unityengine library
using System.Collections;//this library contaisn lists, arrays


public class LaneWiseSpawnTraffic : MonoBehaviour 
{
	public float speed;
	public GameObject[] trafficprefabsLane1;
	public GameObject[] trafficprefabsLane2;
	public GameObject[] trafficprefabsLane3;
	public GameObject[] trafficprefabsLane4;
	Vector3 ForwardRayCast;
	Vector3 LeftRay;
	Vector3 RightRay;
	public int TotalTraffic;
	public int VehiclesIn;
	public static int NoOfVehiclesOnRoad;
	public static int NoOfVehiclesOnRoadenemy;
	public GameObject EnemyCar;
	public int Spawningtime;
	public bool siren;
	
	private int disForCars;
	private int startPosition;
	private float IncreaseInGap;
	private int RangeOfDis;
	
	float GapBetweenCars = 100;
	float MaxGap;
	bool hiddenValue;
	int hiddenCount;
	
	
	// Use this for initialization
	void Start ()
	{
		siren = true;
		TotalTraffic = 8;
		Spawningtime = 3;
		NoOfVehiclesOnRoadenemy = 0;
		NoOfVehiclesOnRoad = 0;
		speed = 0;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// The period is read once here, so later changes to Spawningtime do not alter it.
		InvokeRepeating ("VehivleInstantiate",Spawningtime,Spawningtime);
	}
	
	
void FixedUpdate () 
	{
	}

	void Update ()
	{
	}


void VehivleInstantiate()
	{
	MaxGap=-150;
	// Recomputed on every call: -150/70 is about -2.143, and 50 + 70 × 2.143 gives 200, so the
	// base gap is always 200.
	IncreaseInGap =  MaxGap/70;
	GapBetweenCars = 50;
			GapBetweenCars += -70*IncreaseInGap;
		// The check comes before adding four, so with TotalTraffic 8 a count of 7 still passes and
		// becomes 11.
		if (NoOfVehiclesOnRoad < TotalTraffic)  //Here we checking the vehicles we have on the road, the new one will be instantiated only if there is less than given Total

		{
		

			// Each lane array must be non-empty; the integer Range upper bound is exclusive, so
			// any index it returns is valid.
			GameObject TrafficObj = (GameObject)Instantiate(trafficprefabsLane1[UnityEngine.Random.Range(0,trafficprefabsLane1.Length)].gameObject, transform.position, Quaternion.identity);
		// Lanes sit at x -22, -18, -14 and -9, with z offsets of 200, 250, 220 and 250 ahead of
		// the spawner.
		TrafficObj.transform.position=new Vector3(-18, 5f, transform.position.z+GapBetweenCars+50);
			
			GameObject TrafficObj1 = (GameObject)Instantiate(trafficprefabsLane2[UnityEngine.Random.Range(0,trafficprefabsLane2.Length)].gameObject, transform.position, Quaternion.identity);
			TrafficObj1.transform.position=new Vector3(-22, 5f, transform.position.z+GapBetweenCars);
			
			GameObject TrafficObj2 = (GameObject)Instantiate(trafficprefabsLane3[UnityEngine.Random.Range(0,trafficprefabsLane3.Length)].gameObject, transform.position, Quaternion.identity);
			TrafficObj2.transform.position=new Vector3( -14, 5f, transform.position.z+GapBetweenCars+20);
			
			GameObject TrafficObj3 = (GameObject)Instantiate(trafficprefabsLane4[UnityEngine.Random.Range(0,trafficprefabsLane4.Length)].gameObject, transform.position, Quaternion.identity);
			TrafficObj3.transform.position=new Vector3 ( -9, 5f, transform.position.z+GapBetweenCars+50);

			NoOfVehiclesOnRoad = NoOfVehiclesOnRoad + 4;
		}
		
	}

	public void Hidden (bool isHidden,int i)
	{
		Renderer[] childeren = gameObject.GetComponentsInChildren <Renderer> ();
		foreach (Renderer c in childeren) 
		{
			c.enabled = !isHidden;
		}
		// Hidden(true, 0) applies the state once and re-applies it four more times at 0.2-second
		// intervals, stopping when i reaches 5.
		i++;
		if (i <5)
		{
			hiddenValue = isHidden;
			hiddenCount = i;
			Invoke ("HideMe",0.2f);
		}
	}
	
	void HideMe()
	{
		Hidden (hiddenValue, hiddenCount);
	}
}
