/*
 * Destroys its GameObject destroyTime seconds (5 by default) after Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class destroyThisTimed : MonoBehaviour
{	public float destroyTime = 5; 
	
	public virtual void  Start ()
	{
		GameObject.Destroy(gameObject, destroyTime);
	}
	
	public virtual void  Update ()
	{
	
	}
	
	
	
}
