/*
 * Drives an enemy that wanders between randomly chosen tagged waypoints, then flees to cover or
 * charges once the player has fired and is near. Start rolls defencemode from 1 to 4 and three
 * waypoint indexes from 0 to 22. Update stays idle until FPSInputController.startGame is set and
 * handles death before any movement. Before FPSInputController.firstfire it patrols; after it, the
 * player coming within 70 units latches runMode. Modes 1–3 then run at 6 units per second to two
 * cover points in turn, while mode 4 chases the player and, within 3 units, attacks and may end
 * the game through waitfordeath.
 */
using UnityEngine;
using System.Collections;

public class BoarEnemy : MonoBehaviour {
	
	public Transform Myself;
	public Transform mountainpoint1;
	public Transform mountainpoint2;
	public Transform Bushespoint1;
	public Transform Bushespoint2;
	public Transform Treespoint1;
	public Transform Treespoint2;

	public AudioClip[] footstepSound;					
	public float Speed = 3.0f;										// 초당 움직일 몬스터의 속도
	public Vector3 targetPosition;
	public int timethink;
	
	private GameObject waypoint;
	private int path = 0;
	private int way1 = 0;
	private int way2 = 0;
	private int way3 = 0;
	private bool death=false;
	string objname = string.Empty;
	
	public Transform myplayer;                               // 플레이어를 설정한다.
	private float distance;                                  // 플레이어와 공격시 거리, 쫒아가는 거리.
	private bool animstatus = true;
	private int attackpoint1 = 0;
	private int attackpoint = 0;
	private bool runattack1=true;
	private bool runattack2=false;
	private Vector3 attackposition;
	private int point = 0;
	public Vector3 desiredPos;
    private Vector3 originalPos;
	private int defencemode;
	
	private bool runMode;
	private int moveno = 1;
	private float defencedistance;
	void Start () 
	{
		moveno = 1;
		defencedistance = 0;
		runMode = false;
		// The int overload of Random.Range excludes its maximum, so this yields 1–4; the value 4
		// matches no cover branch and falls through to the chase at the final else.
		defencemode = Random.Range(1,5);
		Debug.Log(defencemode);
		point = 0;
		runattack1=true;
		runattack2=false;
		death=false;
		animstatus=true;
		objname=gameObject.name;
		// Each index is 0–22 and becomes a tag such as "target7" for way1 = 7.
		way1 = Random.Range(0,23);
		way2 = Random.Range(0,23);
		way3 = Random.Range(0,23);
		path = 0;
		// Resets the shared static start flag, so Update does nothing until other code sets it to
		// true.
		FPSInputController.startGame = false;
		if(FPSInputController.startGame)
		{
			Myself.animation.CrossFade("walk", 0.1f);
		}
        // The patrol begins at way3, then cycles way1 → way2 → way3 as path goes 0 → 1 → 2 → 0.
        waypoint = GameObject.FindGameObjectWithTag("target"+way3);
        targetPosition = waypoint.transform.position;
	}
	
	void Update () 
	{
		if(FPSInputController.startGame)
		{
			
			// Comparing this object's name with the static Hit_Body.name marks it as hit; the
			// death and animstatus flags make this block run once. It retags the object, plays
			// "die" and turns off its collider.
			if(!death&&objname==Hit_Body.name &&animstatus)
			{
				transform.tag = "deadbody";
				Myself.animation.Play("die");
				Myself.collider.enabled = false;
				animstatus = false;
				death=true;
			}
			
			if(!death)
			{
				if(FPSInputController.firstfire)
				{
			        distance=(myplayer.transform.position - Myself.transform.position).magnitude;
					
					// This is tested before the distance check below, so on the frame runMode is
					// first latched the boar does not move. runMode is never cleared, so fleeing
					// or chasing continues even after the player is 70 or more units away.
					if(runMode)
					{
						if(defencemode==1)
						{
							if(moveno==1)
							{
							    defencedistance=(mountainpoint1.transform.position - Myself.transform.position).magnitude;
								
								// When within 2 units of the first cover point, the state switches
								// to moveno 2 and, in the same frame, the block below starts
								// moving toward the second point. Within 2 units of that point,
								// the boar stops moving.
								if(defencedistance>2)
								{
									Myself.animation.Play("Run");
                                    targetPosition = mountainpoint1.transform.position;
                                    // Holding the target at the boar's own height keeps LookAt
                                    // upright and MoveTowards horizontal; a step of deltaTime*6 is
                                    // about 0.1 unit per frame at 60 fps.
                                    targetPosition.y = transform.position.y;
                                    transform.LookAt(targetPosition);
                                    transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * 6);
								}
								else
								{
									moveno=2;
								}
							}
							
							if(moveno==2)
							{
							    defencedistance=(mountainpoint2.transform.position - Myself.transform.position).magnitude;
								
								if(defencedistance>2)
								{
									Myself.animation.Play("Run");
                                    targetPosition = mountainpoint2.transform.position;
                                    targetPosition.y = transform.position.y;
                                    transform.LookAt(targetPosition);
                                    transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * 6);
								}
							}
						}
						else if(defencemode==2)
						{
							if(moveno==1)
							{
							    defencedistance=(Bushespoint1.transform.position - Myself.transform.position).magnitude;
								
								if(defencedistance>2)
								{
									Myself.animation.Play("Run");
                                    targetPosition = Bushespoint1.transform.position;
                                    targetPosition.y = transform.position.y;
                                    transform.LookAt(targetPosition);
                                    transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * 6);
								}
								else
								{
									moveno=2;
								}
							}
							
							if(moveno==2)
							{
							    defencedistance=(Bushespoint2.transform.position - Myself.transform.position).magnitude;
								
								if(defencedistance>2)
								{
									Myself.animation.Play("Run");
                                    targetPosition = Bushespoint2.transform.position;
                                    targetPosition.y = transform.position.y;
                                    transform.LookAt(targetPosition);
                                    transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * 6);
								}
							}
						}
						
						else if(defencemode==3)
						{
							if(moveno==1)
							{
							    defencedistance=(Treespoint1.transform.position - Myself.transform.position).magnitude;
								
								if(defencedistance>2)
								{
									Myself.animation.Play("Run");
                                    targetPosition = Treespoint1.transform.position;
                                    targetPosition.y = transform.position.y;
                                    transform.LookAt(targetPosition);
                                    transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * 6);
								}
								else
								{
									moveno=2;
								}
							}
							
							if(moveno==2)
							{
							    defencedistance=(Treespoint2.transform.position - Myself.transform.position).magnitude;
								
								if(defencedistance>2)
								{
									Myself.animation.Play("Run");
                                    targetPosition = Treespoint2.transform.position;
                                    targetPosition.y = transform.position.y;
                                    transform.LookAt(targetPosition);
                                    transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * 6);
								}
							}
						}
						else
						{
							defencedistance=(myplayer.transform.position - Myself.transform.position).magnitude;
							// Within 3 units it plays the attack animation and starts the 4-second
							// countdown in waitfordeath.
							if(defencedistance <=3)
							{
								Myself.animation.Play("attack2");
								StartCoroutine(waitfordeath());
							}
							else if(defencedistance>3)
							{
								Myself.animation.Play("Run");
								targetPosition = myplayer.transform.position;
                                targetPosition.y = transform.position.y;
                                transform.LookAt(targetPosition);
                                transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * 6);
							}
						}
					}
					
					if(distance < 70)
					{
						runMode = true;
					}
					
					else if(!runMode)
					{
						Myself.animation.CrossFade("walk", 0.1f);		
						
				        // MoveTowards does not overshoot, so the position lands on the target and
				        // this equality can hold. If two rolled indexes are equal, the next check
				        // also passes in the same frame and path advances twice.
				        if (transform.position == targetPosition && path == 0)
				        {
				            path = 1;
				            waypoint = GameObject.FindGameObjectWithTag("target"+way1);
    				        targetPosition = waypoint.transform.position;
				        }
				
				        if (transform.position == targetPosition && path == 1)
				        {
				            path = 2;
				            waypoint = GameObject.FindGameObjectWithTag("target"+way2);
    				        targetPosition = waypoint.transform.position;
				        }
				
				        if (transform.position == targetPosition && path == 2)
				        {
				            path = 0;
				            waypoint = GameObject.FindGameObjectWithTag("target"+way3);
    				        targetPosition = waypoint.transform.position;
				        }
				
			        	targetPosition.y = transform.position.y;
			        	transform.LookAt(targetPosition);
                    	transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * Speed);
					}
				}
				
				// The patrol used before the player's first shot matches the walking branch above.
				if(!FPSInputController.firstfire)
				{
				    Myself.animation.CrossFade("walk", 0.1f);		
						
			        if (transform.position == targetPosition && path == 0)
			        {
			            path = 1;
			            waypoint = GameObject.FindGameObjectWithTag("target"+way1);
    			        targetPosition = waypoint.transform.position;
			        }
			
			        if (transform.position == targetPosition && path == 1)
			        {
			            path = 2;
			            waypoint = GameObject.FindGameObjectWithTag("target"+way2);
    			        targetPosition = waypoint.transform.position;
			        }
			
			        if (transform.position == targetPosition && path == 2)
			        {
			            path = 0;
			            waypoint = GameObject.FindGameObjectWithTag("target"+way3);
    			        targetPosition = waypoint.transform.position;
			        }
			
			        targetPosition.y = transform.position.y;
			        transform.LookAt(targetPosition);
                    transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * Speed);
				}
			}
		}
	}
	
    IEnumerator waitfordeath() 
	{
		// WaitForSeconds counts scaled time; if the boar is still alive afterwards, the game ends
		// and timeScale 0 freezes time-scaled updates.
		yield return new WaitForSeconds(4);
		if(!death)
		{
			FPSInputController.game_Over=true;
			Time.timeScale = 0;
		}
	}
}
