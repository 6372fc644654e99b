/*
 * Level map screen drawn with immediate-mode GUI at a fixed 1024x768 layout that is scaled to the
 * real screen each frame. Start caches a Sound object, and OnGUI draws a day or night backdrop, a
 * back button to the "Selection" scene and eight level buttons. Level 1 is always open. Levels 2
 * to 8 show their own skin and respond only when their "LevelF_n" PlayerPrefs flag is 1. When the
 * flag is 0, a locked-skin button with no action sits in the same rectangle. Every level button
 * plays the click through waitforsound, stores the level number, removes the "Sound"-tagged object
 * and loads the day or night game scene.
 */
using System;
using UnityEngine;
using System.Collections;


[Serializable]
public class Level5 : MonoBehaviour
{

	/// <summary>
	/// Found in Start; waitforsound sends its click message to it, so it has to be set before any
	/// button is pressed.
	/// </summary>
	Sound sound;
	
	/// <summary>
	/// Skin for the backdrop box and the back button.
	/// </summary>
	public GUISkin skinn;
	public GUISkin skinn1;
	public GUISkin skinn2;
	public GUISkin skinn3;
	public GUISkin skinn4;
	public GUISkin skinn5;
	public GUISkin skinn6;
	public GUISkin skinn7;
	public GUISkin skinn8;
	public GUISkin skinn9;
	public GUISkin skinn10;
	/// <summary>
	/// Skin shared by every locked placeholder button.
	/// </summary>
	public GUISkin locked;
	
	float originalWidth = 1024f; // you can use any resolution you want
	float originalHeight = 768f; // you can use any resolution you want
	/// <summary>
	/// Ratio of the real screen to the 1024x768 layout, recomputed each OnGUI call; z stays 1.
	/// </summary>
	private Vector3 scale;
	
	public LevelSelection levelselection;
	public Texture nighttexture;
	
	// Use this for initialization
	public virtual void  Start ()
	{
	
			// Looked up by type name on this same GameObject; OnGUI reads the static
			// LevelSelection.day rather than this instance.
			levelselection = (LevelSelection)GetComponent("LevelSelection");
		
		 	sound = (Sound)FindObjectOfType(typeof(Sound));
		
	}
	
	public virtual void OnGUI()
	{
		
	  	
				// Screen.width is an int but originalWidth is a float, so the division is
				// fractional. On a 2048x1536 screen, scale is (2, 2, 1), and the level 1 button at
				// (55, 235, 132, 107) covers (110, 470, 264, 214) in pixels.
				scale.x = Screen.width/originalWidth; // calculate hor scale
				scale.y = Screen.height/originalHeight;
				scale.z = 1;
				var svMat = GUI.matrix; // save current matrix
				// substitute matrix - only scale is altered from standard
				GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
				// draw your GUI controls here:
		
		GUI.skin = skinn;
		
		// The backdrop fills the whole 1024x768 layout. Day uses the skin's box style, and night
		// stretches nighttexture over the same rectangle.
		if(LevelSelection.day)
			GUI.Box(new Rect(0, 0, originalWidth, originalHeight), string.Empty);
		else if(!LevelSelection.day)
			GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), nighttexture);
		
  		
		 // Back button, drawn in skinn. Unlike the level buttons, it sets no Level_No and leaves
		 // the "Sound"-tagged object in place.
		 if(GUI.Button( new Rect(10 , 620, 150, 95 ),"")){
			StartCoroutine(waitforsound());
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Application.LoadLevel("Selection");
			
		 
		}
		
		GUI.skin = skinn2;	
			
		
		
		
		GUI.skin = skinn1;
		
		if(GUI.Button( new Rect(55 , 235, 132, 107 ),""))
		{	
			
			// All eight level buttons load the same pair of scenes, so this stored number is the
			// only thing that tells the levels apart.
			PlayerPrefs.SetInt("Level_No", 1);
			StartCoroutine(waitforsound());
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			// Runs after the click message has already gone out, because a coroutine runs up to
			// its first yield inside StartCoroutine.
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			
			// The static day flag picks the daytime or night-time variant of the same game scene.
			if(LevelSelection.day) // Daytime
				Application.LoadLevel("Game_part8");
			else if(!LevelSelection.day) // Nightime
				Application.LoadLevel("Game_part8_N");
			
		}
		
		GUI.skin = skinn2;
		
		// GetInt returns 0 for a missing key, so a level with no saved flag counts as locked and
		// is drawn by the placeholder block further down.
		if(PlayerPrefs.GetInt("LevelF_2") == 1)
		{
			if(GUI.Button( new Rect(110, 450, 132, 107 ),""))
			{	
				PlayerPrefs.SetInt("Level_No", 2);
				StartCoroutine(waitforsound());
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Destroy(GameObject.FindGameObjectWithTag("Sound"));
				
				if(LevelSelection.day) // Daytime
					Application.LoadLevel("Game_part8");
				else if(!LevelSelection.day) // Nightime
					Application.LoadLevel("Game_part8_N");
	
				
			
			}
			
		}
		
		GUI.skin = skinn3;
		
		if(PlayerPrefs.GetInt("LevelF_3") == 1)
		{
			if(GUI.Button( new Rect(295 , 580 , 132, 107 ),""))
			{	
				
				PlayerPrefs.SetInt("Level_No", 3);
				StartCoroutine(waitforsound());
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Destroy(GameObject.FindGameObjectWithTag("Sound"));
				
				if(LevelSelection.day) // Daytime
					Application.LoadLevel("Game_part8");
				else if(!LevelSelection.day) // Nightime
					Application.LoadLevel("Game_part8_N");
	

				
			
			}
		}
		
		GUI.skin = skinn4;
		
		if(PlayerPrefs.GetInt("LevelF_4") == 1)
		{
			if(GUI.Button( new Rect(420 , 410 , 132, 107 ),""))
			{	
				
				PlayerPrefs.SetInt("Level_No", 4);
				StartCoroutine(waitforsound());
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Destroy(GameObject.FindGameObjectWithTag("Sound"));
				
				if(LevelSelection.day) // Daytime
					Application.LoadLevel("Game_part8");
				else if(!LevelSelection.day) // Nightime
					Application.LoadLevel("Game_part8_N");
	

				
			
			}
		}
		
		GUI.skin = skinn5;
		
		if(PlayerPrefs.GetInt("LevelF_5") == 1)
		{
			if(GUI.Button( new Rect(390, 186, 132, 107 ),""))
			{	
				
				PlayerPrefs.SetInt("Level_No", 5);
				StartCoroutine(waitforsound());
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Destroy(GameObject.FindGameObjectWithTag("Sound"));
				
				if(LevelSelection.day) // Daytime
					Application.LoadLevel("Game_part8");
				else if(!LevelSelection.day) // Nightime
					Application.LoadLevel("Game_part8_N");
	

				
			
			}
		}
		
		GUI.skin = skinn6;
		
		if(PlayerPrefs.GetInt("LevelF_6") == 1)
		{
			if(GUI.Button( new Rect(580 , 310, 132, 107 ),""))
			{	
				
				PlayerPrefs.SetInt("Level_No", 6);
				StartCoroutine(waitforsound());
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Destroy(GameObject.FindGameObjectWithTag("Sound"));
				
				if(LevelSelection.day) // Daytime
					Application.LoadLevel("Game_part8");
				else if(!LevelSelection.day) // Nightime
					Application.LoadLevel("Game_part8_N");
	

				
			
			}
		}
		
		GUI.skin = skinn7;
		
		if(PlayerPrefs.GetInt("LevelF_7") == 1)
		{
			if(GUI.Button( new Rect(675 , 160, 132, 107 ),""))
			{	
				
				PlayerPrefs.SetInt("Level_No", 7);
				StartCoroutine(waitforsound());
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Destroy(GameObject.FindGameObjectWithTag("Sound"));
				
				if(LevelSelection.day) // Daytime
					Application.LoadLevel("Game_part8");
				else if(!LevelSelection.day) // Nightime
					Application.LoadLevel("Game_part8_N");
	

				
			
			}
		}
		
		GUI.skin = skinn8;
		
		if(PlayerPrefs.GetInt("LevelF_8") == 1)
		{
			if(GUI.Button( new Rect(896 , 170, 132, 107 ),""))
			{	
				
				PlayerPrefs.SetInt("Level_No", 8);
				StartCoroutine(waitforsound());
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Destroy(GameObject.FindGameObjectWithTag("Sound"));
				
				if(LevelSelection.day) // Daytime
					Application.LoadLevel("Game_part8");
				else if(!LevelSelection.day) // Nightime
					Application.LoadLevel("Game_part8_N");
	

				
			
			}
		}
		
		
		
		
		
		
		
		
		
		
		// Placeholders at the same rectangles as levels 2 to 8, drawn only when the flag is 0;
		// clicks on them do nothing. A flag holding any value other than 0 or 1 draws neither
		// button.
		GUI.skin = locked;
		
		if(PlayerPrefs.GetInt("LevelF_2") == 0)
		{
			if(GUI.Button( new Rect(110, 450, 132, 107 ),""))
			{	
				
	
				
			
			}
			
		}
		
		if(PlayerPrefs.GetInt("LevelF_3") == 0)
		{
			if(GUI.Button( new Rect(295 , 580, 132, 107 ),""))
			{	
				
	
				
			
			}
		}
		
		if(PlayerPrefs.GetInt("LevelF_4") == 0)
		{
			if(GUI.Button( new Rect(420 , 410, 132, 107 ),""))
			{	
				
	
				
			
			}
		}
		
		if(PlayerPrefs.GetInt("LevelF_5") == 0)
		{
			if(GUI.Button( new Rect(390, 186, 132, 107 ),""))
			{	
				
	
				
			
			}
		}
		
		if(PlayerPrefs.GetInt("LevelF_6") == 0)
		{
			if(GUI.Button( new Rect(580 , 310, 132, 107 ),""))
			{	
				
	
				
			
			}
		}
		
		if(PlayerPrefs.GetInt("LevelF_7") == 0)
		{
			if(GUI.Button( new Rect(675 , 160, 132, 107 ),""))
			{	
				
	
				
			
			}
		}
		
		if(PlayerPrefs.GetInt("LevelF_8") == 0)
		{
			if(GUI.Button( new Rect(896 , 170, 132, 107 ),""))
			{	
				
	
				
			
			}
		}
		
		
		
		
		GUI.matrix = svMat; // restore matrix
		
	}
	
	/// <summary>
	/// Sends Play_FxSound to the cached Sound by name on the coroutine's first step, before the
	/// one-second wait.
	/// </summary>
	public IEnumerator waitforsound()
	{
		sound.SendMessage("Play_FxSound");
		yield return new WaitForSeconds(1);
		
	}
}
