/*
 * Leapfrogs two terrain pieces for an endless road. Hitting instacollider moves terrian1 to 130.3
 * units past terrian2 on z, and objcollide moves terrian2 past terrian1.
 */
using UnityEngine;

public class InfinityWorld : MonoBehaviour 
{
	public Transform terrian1;
	public Transform terrian2;
	public static float i=0;
	public static float j=0;
	
	void Start ()
	{
		i = 0f;
		j = 0;
	}

	
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision col) 
	{
		if(col.gameObject.name== "instacollider" )
		{
			print("Name : "+col.gameObject.name);
			// For example, terrian2 at z 260.6 puts terrian1 at 390.9.
			i = terrian2.gameObject.transform.position.z+130.3f;
			terrian1.transform.position = new Vector3(terrian1.gameObject.transform.position.x,terrian1.gameObject.transform.position.y,i);
			
		}
		if(col.gameObject.name== "objcollide" )
		{
			print("Name : "+col.gameObject.name);
			j = terrian1.gameObject.transform.position.z+130.3f;
			terrian2.transform.position = new Vector3(terrian2.gameObject.transform.position.x,terrian2.gameObject.transform.position.y,j);
		}
	
		
	}
	
}
