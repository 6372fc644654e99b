/*
 * Drives a stag around three assigned points in a loop, 1 to 2 to 3 and back to 1, every frame
 * without any start condition. It steers toward each point on the flat plane, runs forward at
 * Speed until within 5 units, then idles while a coroutine moves the index on.
 */
using UnityEngine;
using System.Collections;

public class stagmenu2 : MonoBehaviour 
{

	
	private Transform Myself;
	public Transform point1;
	public Transform point2;
	public Transform point3;
	public float Speed = 3.0f;
	public float rotationSpeed = 3.0f;

	private float distance;
	/// <summary>
	/// Current target point, 1 to 3; only the coroutines change it after Start.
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
		if (no==1)
		{
			distance = (point1.position - Myself.position).magnitude;
			
			 if (distance > 5f) 
			{
				Myself.animation.Play("run_");
				Vector3 direction_01 = (point1.position - Myself.position);
				// Zeroing y before LookRotation keeps the turn horizontal when points sit at other
				// heights.
				direction_01.y = 0;
				
				Myself.rotation = Quaternion.Slerp(Myself.rotation, Quaternion.LookRotation(direction_01), rotationSpeed * Time.deltaTime); 
				// Speed is in units per second; forward movement follows the current facing, not
				// the direct line.
				Myself.position += Myself.forward * Speed * Time.deltaTime;
			}
			
			 if ( distance<5f)
			{
				Myself.animation.Play("idle2_");
				// WaitForSeconds(0) still resumes on a later frame, so the next point is chosen
				// after this Update.
				StartCoroutine (Waitone());
			}
		}
		if (no==2)
		{
			distance = (point2.position - Myself.position).magnitude;
			
			if (distance > 5f) 
			{			
				Myself.animation.Play("run_");
				
				Vector3 direction_01 = (point2.position - Myself.position);
				direction_01.y = 0;
				
				Myself.rotation = Quaternion.Slerp(Myself.rotation, Quaternion.LookRotation(direction_01), rotationSpeed * Time.deltaTime); 
				Myself.position += Myself.forward * Speed * Time.deltaTime;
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
				Myself.position += Myself.forward * Speed * Time.deltaTime;
			}
			
			if (distance<5f )
			{
				Myself.animation.Play("idle2_");
				StartCoroutine (Waitthree());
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
			no=1;
		}
	}
}
