/*
 * Swings the object around its vertical axis, one way for ten seconds and then back for ten
 * seconds, forever; two coroutines flip the direction field.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLookAuto : MonoBehaviour 
{

    public float sensitivityX = 15F;
    public RotationAxes axes = RotationAxes.MouseXAndY;
    public float speed=1f;
    private float rotationY = 0F;
	private bool once1=false;
	private bool once2=false;
	private int no=1;

	void Start()
	{
		no=1;
	}
	// Update is called once per frame
	void Update()
	{
		if(no==1)
		{
		// The turn is per frame, not per second: speed 1 and sensitivityX 15 give 15 degrees each
		// frame.
		transform.Rotate(0,speed*sensitivityX, 0);
		// The flag keeps only one timer running per phase.
		if(!once1)
		{
			once1=true;
		StartCoroutine(waitforsec1());
		}
		}
		if(no==2)
		{
			transform.Rotate(0,speed*-sensitivityX, 0);
			if(!once2)
			{
				once2=true;
				StartCoroutine(waitforsec2());
			}
		}

		
	}
	IEnumerator waitforsec1() {
		yield return new WaitForSeconds(10);
		no=2;
		once1=false;
	}
	IEnumerator waitforsec2() {
		yield return new WaitForSeconds(10);
		no=1;
		once2=false;
	}

    public enum RotationAxes
	{
        MouseXAndY = 0,
        MouseX = 1,
        MouseY = 2
    }

    
}
