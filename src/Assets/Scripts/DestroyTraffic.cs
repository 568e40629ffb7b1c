/*
 * Destroys this object once it comes closer than distanceFromPlayer to the object named
 * DistanceCalculator, and decrements the spawner's shared vehicle count.
 */
using UnityEngine;


public class DestroyTraffic : MonoBehaviour 
{

	public Transform player;
	private float distP;
	public float distanceFromPlayer=20f;
	
	
	void Start () 
	{
		player = GameObject.Find ("DistanceCalculator").transform;
	}
	
	void FixedUpdate () 
	{
		if (player != null)
		{
			distP = Vector3.Distance(transform.position, player.transform.position);
		}
		if(distP<distanceFromPlayer)
		{
			print(" Destroy Traffic Working");
			Destroy(gameObject);
			enabled = false;
			LaneWiseSpawnTraffic.NoOfVehiclesOnRoad--;
			
		}
	}
	
}
