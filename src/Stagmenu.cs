/*
 * Walks a menu stag around four assigned points in order, 1 to 4 and back to 1, but only while
 * Bearmenu.bearroar is set. For each point it turns toward it on the ground plane and moves
 * forward until within 5 units, then plays an idle animation and starts a coroutine that moves the
 * index to the next point.
 */
using UnityEngine;
using System.Collections;

public class Stagmenu : MonoBehaviour {

	
	private Transform Myself;
	public Transform point1;
	public Transform point2;
	public Transform point3;
	public Transform point4;
	public float Speed = 3.0f;
	public float rotationSpeed = 3.0f;
	private float distance;
	/// <summary>
	/// Index of the current target point, 1 to 4.
	/// </summary>
	private int no=1;
	bool stop=false;
	
	void Start () 
	{
		stop=false;
		Myself = transform;
		no = 1;
		distance =0;
	}
	
	void Update () 
	{

		if(Bearmenu.bearroar)
		{
			if (no==1)
			{
				// Distance is recomputed every frame; at exactly 5 units neither branch runs.
				distance = (point1.position - Myself.position).magnitude;
				
				 if (distance > 5f) 
				{
					Myself.animation.Play("run_");
					Vector3 direction_01 = (point1.position - Myself.position);
					direction_01.y = 0;
					
					// Slerp by rotationSpeed times deltaTime turns only part of the way: with 3
					// and a 0.02 s frame it covers 6% of the remaining angle.
					Myself.rotation = Quaternion.Slerp(Myself.rotation, Quaternion.LookRotation(direction_01), rotationSpeed * Time.deltaTime); 
					// The stag moves along its own forward, not straight at the point, so it
					// curves in as it turns; legs 1 and 3 run at 10 units per second.
					Myself.position += Myself.forward * 10.0f * Time.deltaTime;
				}
				
				 if ( distance<5f)
				{
					Myself.animation.Play("idle2_");
					// The index changes in the coroutine on a later frame, so this branch can
					// start it more than once before then.
					StartCoroutine (Waitone());
				}
			}
			if (no==2)
			{
				distance = (point2.position - Myself.position).magnitude;
				
				if (distance > 5f) 
				{			
					Myself.animation.Play("walk");
					
					Vector3 direction_01 = (point2.position - Myself.position);
					direction_01.y = 0;
					
					Myself.rotation = Quaternion.Slerp(Myself.rotation, Quaternion.LookRotation(direction_01), rotationSpeed * Time.deltaTime); 
					Myself.position += Myself.forward * 3.0f * Time.deltaTime;
				}
				
				if (distance<5f)
				{
					
					Myself.animation.Play("idle2_");
					StartCoroutine (Waittwo());
				}
			}

			if (no==3)
			{
				distance = (point3.position - Myself.position).magnitude;
				
				 if (distance > 5f) 
				{
					Myself.animation.Play("run_");
					Vector3 direction_01 = (point3.position - Myself.position);
					direction_01.y = 0;
					
					Myself.rotation = Quaternion.Slerp(Myself.rotation, Quaternion.LookRotation(direction_01), rotationSpeed * Time.deltaTime); 
					Myself.position += Myself.forward * 10.0f * Time.deltaTime;
				}
				
				if (distance<5f )
				{
					Myself.animation.Play("idle2_");
					StartCoroutine (Waitthree());
				}
			}

			if (no==4)
			{
				distance = (point4.position - Myself.position).magnitude;
				
				if (distance > 5f) 
				{			
					Myself.animation.Play("walk");
					
					Vector3 direction_01 = (point4.position - Myself.position);
					direction_01.y = 0;
					
					Myself.rotation = Quaternion.Slerp(Myself.rotation, Quaternion.LookRotation(direction_01), rotationSpeed * Time.deltaTime); 
					Myself.position += Myself.forward * 3.0f * Time.deltaTime;
				}
				
				if (distance<5f)
				{
					
					Myself.animation.Play("idle1_");
					StartCoroutine (Waitfour());
				}
			}

		}
	}
	IEnumerator Waitone ()
	{
		yield return new WaitForSeconds(0f);
		{
		no=2;
		}
	}
	IEnumerator Waittwo ()
	{
		yield return new WaitForSeconds(0f);
		{
		no=3;
		}
	}
	IEnumerator Waitthree ()
	{
		yield return new WaitForSeconds(0f);
		{
			no=4;
		}
	}
	IEnumerator Waitfour ()
	{
		yield return new WaitForSeconds(0f);
		{
			no=1;
		}
	}


}
