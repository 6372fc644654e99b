/*
 * Moves the object around a loop of four points, with field no selecting the current target.
 * Update turns and moves the object toward that point until it is within 5 units, then plays an
 * arrival animation and starts a coroutine. After a short wait, the coroutine advances no, taking
 * the order 1→2→3→4→1. The legs to point1 and point3 walk at Speed and end in a roar; the legs to
 * point2 and point4 run at fixed 10 and 12 units per second. The static bearroar turns true once
 * the first roar wait finishes.
 */
using UnityEngine;
using System.Collections;

public class Bearmenu : MonoBehaviour {
	
	/// <summary>
	/// Static, so other scripts can read it without a reference; Start resets it to false and
	/// Waitone sets it true.
	/// </summary>
	public static bool bearroar = false;	
	private Transform Myself;
	public Transform point1;
	public Transform point2;
	public Transform point3;
	public Transform point4;
	public float Speed = 3.0f;						// 초당 움직일 몬스터의 속도
	public float rotationSpeed = 3.0f;				// 몬스터 회전 속도
	private float distance;
	
	/// <summary>
	/// Index 1 to 4 of the point being approached; only the four coroutines change it.
	/// </summary>
	private int no = 1;
	
	public AudioClip roar;
	/// <summary>
	/// Limits the roar clip to one PlayOneShot per arrival; it is cleared when the sound plays and
	/// set again after the 2-second wait.
	/// </summary>
	private bool audioplay = true;
	private bool stop;
	
	void Start () 
	{
		audioplay = true;
		stop = false;
		Myself = transform;
		bearroar = false;
		no = 1;
		distance = 0f;
	}
	
	void Update () 
	{
		
		if(no==1)
		{
			distance=(point1.position - Myself.position).magnitude;
			if(distance>5)
			{
				Myself.animation.Play("walk");
				Vector3 direction = (point1.position - Myself.position);
				// Zeroing y makes LookRotation turn only about the vertical axis; Slerp by
				// rotationSpeed*deltaTime eases the turn, e.g. 3*0.016≈0.05 of the remaining angle
				// per frame at 60 fps.
				direction.y=0;
				Myself.rotation = Quaternion.Slerp(Myself.rotation, Quaternion.LookRotation(direction), rotationSpeed* Time.deltaTime);
				// Moves along the current facing rather than straight at the point, so the path
				// curves while the object is still turning.
				Myself.position += Myself.forward * Speed * Time.deltaTime;
			}
			if(distance<5)
			{
				Myself.animation.Play("4LegsRoar");
				StartCoroutine(Waitone());
			}
		}
		
		if(no==2)
		{
			distance=(point2.position - Myself.position).magnitude;
			if(distance>5)
			{
				Myself.animation.Play ("Run");
				
				Vector3 direction = (point2.position - Myself.position);
				direction.y=0;
				Myself.rotation = Quaternion.Slerp(Myself.rotation, Quaternion.LookRotation(direction), rotationSpeed* Time.deltaTime);
				Myself.position += Myself.forward * 10.0f * Time.deltaTime;
			}
			if(distance<5)
			{
				Myself.animation.Play ("idle4Legs");
				StartCoroutine(Waittwo());
			}
		}
		
		if(no==3)
		{
			distance=(point3.position - Myself.position).magnitude;
			if(distance>5)
			{
				Myself.animation.Play ("walk");
				
				Vector3 direction = (point3.position - Myself.position);
				direction.y=0;
				Myself.rotation = Quaternion.Slerp(Myself.rotation, Quaternion.LookRotation(direction), rotationSpeed* Time.deltaTime);
				Myself.position += Myself.forward * Speed * Time.deltaTime;
			}
			if(distance<5)
			{
				Myself.animation.Play ("4LegsRoar");
				StartCoroutine(Waitthree());
			}
		}
		
		if(no==4)
		{
			distance=(point4.position - Myself.position).magnitude;
			if(distance>5)
			{
				Myself.animation.Play ("Run");
				
				Vector3 direction = (point4.position - Myself.position);
				direction.y=0;
				Myself.rotation = Quaternion.Slerp(Myself.rotation, Quaternion.LookRotation(direction), rotationSpeed* Time.deltaTime);
				Myself.position += Myself.forward * 12.0f * Time.deltaTime;
			}
			if(distance<5)
			{
				Myself.animation.Play ("idle4Legs");
				StartCoroutine(Waitfour());
			}
		}
	}
	
	 IEnumerator Waitone() 
	{
		// The sound plays only when the PlayerPrefs int "FX" is 1, and GetInt yields 0 for an
		// unset key; the 2-second wait and the advance happen either way.
		if(PlayerPrefs.GetInt("FX")==1)
		{
			if(audioplay)
			{
				audio.PlayOneShot(roar);
				audioplay = false;
			}
		}
		yield return new WaitForSeconds(2);
		audioplay=true;
		no=2;	
		bearroar=true;
	}
	
	IEnumerator Waittwo() 
	{
		yield return new WaitForSeconds(1);
		no=3;			
	}
	
	IEnumerator Waitthree() 
	{
		if(PlayerPrefs.GetInt("FX")==1)
		{
			if(audioplay)
			{
				audio.PlayOneShot(roar);
				audioplay = false;
			}
		}
		yield return new WaitForSeconds(2);		
		audioplay=true;
		no=4;	
	}
	
	IEnumerator Waitfour() 
	{
		yield return new WaitForSeconds(1);
		// Returns to point1, closing the loop.
		no=1;
	}
}
