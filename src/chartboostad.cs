/*
 * Reads the AdFree preference in Awake and Start; both branches for non-ad-free players are empty.
 */
using UnityEngine;

public class chartboostad : MonoBehaviour {

	void Awake(){

		if(PlayerPrefs.GetInt ("AdFree")!=1)
		{

		}


	}

	void showchartboos ()
	{
	      
	}          
	// Use this for initialization
	void Start () 
	{



		if(PlayerPrefs.GetInt ("AdFree")!=1)
		{
			
		}
	
	}
	
}
