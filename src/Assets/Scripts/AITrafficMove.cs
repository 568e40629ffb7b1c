/*
 * Moves one AI traffic vehicle forward in its own local forward direction every frame unless
 * braked, and watches ahead with three world +Z rays to brake when both sides are blocked.
 * Horn_Listner picks a side at random and checks it with ChangeLane's fan of rays. If that side is
 * clear, it sets targetpositionx 4.5 units over, lights an indicator, and after one second sets
 * MoveRight or MoveLeft so Update slides the vehicle sideways. Single limits Horn_Listner to one
 * run per three seconds. FixedUpdate destroys the vehicle once it is farther than
 * distanceFromPlayer from the tagged player and decrements
 * LaneWiseSpawnTraffic.NoOfVehiclesOnRoad, the shared count the spawner checks before adding more.
 */
using UnityEngine;	//Calls Unityengine library
using System.Collections;	//this library contaisn lists, arrays
 
public class AITrafficMove : MonoBehaviour 
{
	public Transform player;//To get current player postion
	private float distP;//distance from player
	public int speed = 35;//traffic speed
	public float distanceFromPlayer=500f;//maximum limit of view *****its reducing peformace when u inc
	/// <summary>
	/// Cleared by Horn_Listner and set back to true by ChangeSignleValue three seconds later.
	/// </summary>
	public bool Single;//This boolean  controlls horn frequeny so it does nt go in infinite Loop  *Its very important
	private Vector3 ForwardRayCast;
	private Vector3 LeftRay;
	private Vector3 LeftRay5;
	private Vector3 LeftRay10;
	private Vector3 RightRay;
	private Vector3 RightRay5;
	private Vector3 RightRay10;
	public bool MoveRight;//Traffic change Right
	public bool MoveLeft;//Traffic Change Left
	/// <summary>
	/// Set by Horn_Listner to the current x plus or minus 4.5; for example, from x 60 a right
	/// change aims for 64.5.
	/// </summary>
	private float targetpositionx;//Target postion for lane change
	public GameObject IndecatorRight;//Show Indecator on right vehicle
	public GameObject IndicatorLeft;//Show indecator on Left Vehicle
	/// <summary>
	/// While true, LateUpdate skips forward motion; ChangeBrakeValue clears it after the scheduled
	/// delay.
	/// </summary>
	bool brake;//push brake

	bool hitTraffic;//Hitting Traffic Help in by pass over Traffic


	GameObject obj;
	/// <summary>
	/// Delay in seconds between AutoChangeLane runs, passed to Invoke.
	/// </summary>
	int AutoChangeLaneTime;


	void Start () 
	{
		brake = false;

		IndicatorLeft.SetActive(false);
		IndecatorRight.SetActive(false);
		MoveLeft = false;
		MoveRight = false;
		Single = true;//this boolean is used to controll Horn frequency


		// Needs an object tagged playerFatGuy in the scene when Start runs, since .transform is
		// read from the result directly.
		player = GameObject.FindWithTag("playerFatGuy").transform;


	}
	public void Disable_Me()
	{
		Invoke ("Enable_me",5f);
	}
	void Enable_me()
	{

	}




	void Update () 
	{

		// Debug ray cast to check whether vehicle ahead of it or not
		Debug.DrawRay (new Vector3 ((transform.position.x), transform.position.y+0.8f, transform.position.z), Vector3.forward * 20, Color.yellow);
		Debug.DrawRay (new Vector3 ((transform.position.x-1), transform.position.y+0.8f, transform.position.z), Vector3.forward * 20, Color.yellow);
		Debug.DrawRay (new Vector3 ((transform.position.x+1), transform.position.y+0.8f, transform.position.z), Vector3.forward * 20, Color.yellow);

		RaycastHit hit;
				// Three parallel rays start at x, x-1.2 and x+1.2, 0.8 up, and reach 20 units
				// along world +Z; because || short-circuits, hit holds the first ray that struck,
				// centre first.
				if(Physics.Raycast(new Vector3((transform.position.x),transform.position.y+0.8f,transform.position.z),Vector3.forward,out hit,20) ||(Physics.Raycast(new Vector3(transform.position.x-1.2f,transform.position.y+0.8f,transform.position.z),Vector3.forward,out hit,20)||Physics.Raycast (new Vector3 (transform.position.x+1.2f, transform.position.y+0.8f,transform.position.z), Vector3.forward,out hit,20)))
				{
						// If either side probe (4 units, starting 1.5 off each flank) finds
						// nothing, the vehicle only logs; it brakes for one second only when both
						// sides are blocked.
						if (hit.collider.gameObject.tag == "Player" || hit.collider.gameObject.tag == "Hurdels" ||hit.collider.gameObject.tag == "Traffic") 
						{
							print("Games Ends Here. Hitting with Player");
								if (!Physics.Raycast (new Vector3((transform.position.x+1.5f),transform.position.y+0.8f,transform.position.z), Vector3.right, 4)) 
								{
									print("Right Before HornListener");
								} 
								else if(!Physics.Raycast (new Vector3((transform.position.x-1.5f),transform.position.y+0.8f,transform.position.z), Vector3.left,4)) 
								{
										print("Left Before HornListener");
								}
									else 
										{
											print ("Police Car ahead ...........BrakeApplied");

											brake = true;
											Invoke ("ChangeBrakeValue", 1f);

										}
						}		

						// A Traffic hit also passed the check above, so both sets of side probes
						// and both brake timers can apply in one frame; brake stays true only
						// until the earliest pending ChangeBrakeValue runs, and new invokes queue
						// every frame the hit persists.
						if (  hit.collider.gameObject.tag == "Traffic") 
						{
							print("Hitting Traffic Do Something Here");

							if (!Physics.Raycast (new Vector3((transform.position.x+1.5f),transform.position.y+0.8f,transform.position.z), Vector3.right, 20)) 
							{
								print("Right Before HornListener Hiting traffic");
							} 
							else if(!Physics.Raycast (new Vector3((transform.position.x-1.5f),transform.position.y+0.8f,transform.position.z), Vector3.left,20)) 
							{

							}
							else 
							{
								print ("Police Car ahead ...........BrakeApplied");

								brake = true;
								Invoke ("VehicleStoped", .1f);
								Invoke ("ChangeBrakeValue", 5f);

							}
						}	
				}


		// Right changes run only while the target is below x 73. At about 60 fps the 6 units/s
		// sideways step is about 0.1 per frame, so a 4.5 shift takes about 45 frames; the 0.3
		// forward step is per frame, not scaled by deltaTime.
		if(MoveRight && targetpositionx<73f)
				{

					{
		
					print("Move right its working");
					};

//				Code to Move to right Lane
					if (transform.position.x < targetpositionx) 
							{
							
										{
								transform.Translate(6f * Time.deltaTime,0, 0.3f);
										}
				
							} 

							else 
							{
			
								IndecatorRight.SetActive(false);

								MoveRight = false;
							}


			}
				else if(MoveLeft && targetpositionx > 52)
				{
				Debug.Log ("hello Move Left Is working");
				}

		// Slides left until x falls to the target; the else-if on MoveLeft resets the indicator
		// and flag only when a left change was in progress.
		if (MoveLeft && transform.position.x > targetpositionx) 
					{
							
										{
										transform.Translate(-6f* Time.deltaTime,0, 0.3f);

										}
				
					} 

					else if (MoveLeft)
					{
		
						IndicatorLeft.SetActive(false);

					MoveLeft = false;
					}

	}

	void LateUpdate()
	{
		if (!brake) 
		{
			// Runs after Update's steering each frame and moves speed units per second along the
			// vehicle's local forward axis.
			transform.Translate (Vector3.forward* speed * Time.deltaTime);
		}
	}


	void FixedUpdate () 
	{
		// If player is null, distP keeps its last value, starting at 0, so the vehicle is not
		// destroyed.
		if (player != null)
		{
			 distP = Vector3.Distance(transform.position, player.transform.position);
		}
		if(distP>distanceFromPlayer)
		{

			Debug.Log ("AITrafficMove Destroy Traffic Working");
			Destroy(gameObject);//destroys traffic  if distance from player is more than varibale distanceFromPlayer......hence no need ot update it each frame .....
			// Destroy takes effect later, and FixedUpdate can run again before then; disabling
			// stops a second decrement of the shared count.
			enabled = false;
			LaneWiseSpawnTraffic.NoOfVehiclesOnRoad--;

		}
	}

	public void Horn_Listner()
	{
		if (Single) 
		{ 
			print ("Horn"); 
			//this statement uses random function to move lane left or right
			Single = false;
			// Range(1, 100) yields 1 to 99, of which 49 are even, so the right-first order is
			// chosen slightly less than half the time.
			if (UnityEngine.Random.Range (1, 100) % 2 == 0) 
			{  
			
				// Each branch tries one side and falls back to the other; if neither side is
				// clear, nothing moves, but Single is still re-armed after three seconds.
				if (ChangeLane (Vector3.right , true))
				{ 
					Debug.Log("fkjdfjskljr");
					targetpositionx = transform.position.x + 4.5f;
					IndecatorRight.SetActive (true); 
					// The indicator shows for one second before Update starts moving.
					Invoke ("SetMoveRight", 1);
				}
				else if(ChangeLane(Vector3.left, false))
				{
					
					targetpositionx = transform.position.x - 4.5f;
					IndicatorLeft.SetActive (true);
					Invoke ("SetMoveLeft", 1);

				}

			} 
			else if(ChangeLane(Vector3.left,false))
			{

				targetpositionx = transform.position.x -4.5f;
				IndicatorLeft.SetActive (true);
				Invoke ("SetMoveLeft", 1);
			} 
			else if (ChangeLane (Vector3.right , true))
			{
				targetpositionx = transform.position.x+4.5f;
				IndecatorRight.SetActive (true); 
				Invoke ("SetMoveRight", 1);
			}
			Invoke ("ChangeSignleValue", 3f);

		}
	}
	void SetMoveLeft()
	{
		MoveLeft = true;
	}
	
	void SetMoveRight()
	{
		MoveRight = true;
	}


	void ChangeSignleValue()
	{
		Single=true;//this boolean is used to controll Horn frequency
	}

	/// <summary>
	/// Once started, keeps calling Horn_Listner and rescheduling itself every AutoChangeLaneTime
	/// seconds.
	/// </summary>
	void AutoChangeLane()//uses random function and invoke repeting to change lane automatically
	{
		Horn_Listner ();
		Invoke ("AutoChangeLane",AutoChangeLaneTime);
	}
	/// <summary>
	/// Casts seven rays from a point 1.5 units to the chosen side at height 0.8, around the side
	/// direction rotated about Y by -60, -45, -25, 0, 25, 45 and 60 degrees. The -60 and 60 rays
	/// reach 9 units and the rest reach 6; the method returns true only if none hits any collider.
	/// The direction is converted from local to world space first.
	/// </summary>
	bool ChangeLane (Vector3 RayCastDirection , bool RightSide)//This function is  attached with Ray cast *****ITS CHANGE LANE MECHANISM
	{
		Vector3 RayOrigin;
		if (RightSide == true)
		{
			RayOrigin = new Vector3((transform.position.x+1.5f),transform.position.y+0.8f,transform.position.z);		
		}
		else
		{
			RayOrigin = new Vector3((transform.position.x-1.5f),transform.position.y+0.8f,transform.position.z);
		}
		ForwardRayCast = transform.TransformDirection (RayCastDirection);
		LeftRay = Quaternion.AngleAxis (-60, new Vector3(0,1,0))*ForwardRayCast;
		RightRay = Quaternion.AngleAxis (-45, new Vector3(0,1,0))*ForwardRayCast;
		LeftRay5 = Quaternion.AngleAxis (-25, new Vector3(0,1,0))*ForwardRayCast;
		RightRay5 = Quaternion.AngleAxis (25, new Vector3(0,1,0))*ForwardRayCast;
		LeftRay10 = Quaternion.AngleAxis (45, new Vector3(0,1,0))*ForwardRayCast;
		RightRay10 = Quaternion.AngleAxis (60, new Vector3(0,1,0))*ForwardRayCast;
		Debug.DrawRay (RayOrigin, ForwardRayCast*7, Color.yellow); 
		Debug.DrawRay ((RayOrigin), LeftRay*9, Color.yellow);
		Debug.DrawRay ((RayOrigin), RightRay*7, Color.yellow); 
		Debug.DrawRay ((RayOrigin), LeftRay5*7, Color.yellow);
		Debug.DrawRay ((RayOrigin), RightRay5*7, Color.yellow);
		Debug.DrawRay ((RayOrigin), LeftRay10*7, Color.yellow);
		Debug.DrawRay ((RayOrigin), RightRay10*9, Color.yellow);


		if (!Physics.Raycast (RayOrigin, ForwardRayCast, 6) &&!Physics.Raycast ((RayOrigin), LeftRay, 9) &&!Physics.Raycast ((RayOrigin), RightRay, 6)&&!Physics.Raycast ((RayOrigin), LeftRay5, 6)&&!Physics.Raycast ((RayOrigin), RightRay5, 6)&&!Physics.Raycast ((RayOrigin), LeftRay10, 6)&&!Physics.Raycast ((RayOrigin), RightRay10, 9)) 
		{
			return true;
		}
		return false;
				
	}
	void VehicleStoped()
	{

	}
	void ChangeBrakeValue()
	{
		brake = false;
	}

/// <summary>
/// The parameter obj hides the field of the same name; only PowerCube objects are destroyed, and
/// Traffic contacts are only logged.
/// </summary>
void OnTriggerEnter(Collider obj)
	{
		print ("Trigger collider AI Traffic Move Script ");
		if (obj.transform.tag == "Traffic") 
			{
			print ("Its a Scuccess AITrafficMove Collider Hit");
			}
		

		if (obj.transform.tag == "PowerCube") {
			Destroy (obj.gameObject);
			print ("Power cube/ Nitro  Triggered  ");

		}

	}

	void OnCollisionEnter(Collision	other)
	{
		if(other.transform.tag=="Traffic")
		{
		print("Transform tab Collider");
		}
		if(other.collider.tag=="Traffic")
		{
		print(" ColliderTag Is working");
		}
	}
}
