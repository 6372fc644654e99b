/*
 * Moves the stag around a loop of three waypoints chosen by tag once the game has started and a
 * shot has been fired, and plays its death animation when its name matches the hit body's name.
 * Static flags on FPSInputController gate this behaviour, and firstfire is cleared here at each
 * waypoint arrival, so the stag idles until the next shot.
 */
using UnityEngine;

public class StagController : MonoBehaviour 
{
 	public Transform Myself;
	public float Speed = 8; 
	public Vector3 targetPosition;
	public AudioClip[] footstepSound;
	public int timethink;

	private GameObject waypoint;
	private int path;
	private int way1;
	private int way2;
	private int way3;

	 string objname=string.Empty;
	private bool death;
	private bool animstatus=true;


	void Start() 
	{	

		death=false;
		animstatus=true;
		objname=gameObject.name;
		// Random.Range with integers excludes the maximum, so each waypoint tag runs from target0
		// to target22.
		way1=Random.Range(0,23);
		way2=Random.Range(0,23);
		way3=Random.Range(0,23);
		path=0;
		FPSInputController.startGame=false;

		if(FPSInputController.startGame)
			Myself.animation.CrossFade("run_",0.1f);
		
		waypoint=GameObject.FindGameObjectWithTag("target"+way3);

		targetPosition = waypoint.transform.position;

	}
	void Update()
	{

		if(FPSInputController.startGame)
		{
			if(!(death) && objname==Hit_Body.name && animstatus)
			{																																						
				transform.tag="deadbody";
				Myself.animation.Play("die");
				animstatus=false;
				death=true;
			}

			if(!death)
			{
				if(!FPSInputController.firstfire)
				{
					transform.animation.Play("idle1_");	
				}

				if(FPSInputController.firstfire)
				{
					Myself.animation.CrossFade("run_",0.1f);
					// MoveTowards never overshoots, so the position lands on the target and this
					// equality can succeed; path steps 0 to 1 to 2 and back to 0.
					if(transform.position==targetPosition&&path==0)
					{
						path=1;
						waypoint=GameObject.FindGameObjectWithTag("target"+way1);
						targetPosition = waypoint.transform.position;
						FPSInputController.firstfire=false;
					}

					if(transform.position==targetPosition&&path==1)
					{
						path=2;
						waypoint=GameObject.FindGameObjectWithTag("target"+way2);
						targetPosition = waypoint.transform.position;
						FPSInputController.firstfire=false;

					}
					if(transform.position==targetPosition&&path==2)
					{
						path=0;
						waypoint=GameObject.FindGameObjectWithTag("target"+way3);
						targetPosition = waypoint.transform.position;
						FPSInputController.firstfire=false;
						
					}
					// Flattening the target height keeps LookAt from tilting the stag.
					targetPosition.y = transform.position.y;
					transform.LookAt(targetPosition);
					transform.position = Vector3.MoveTowards(transform.position, targetPosition, (Time.deltaTime * Speed ));
				}

			}
		}
	}
		
}
