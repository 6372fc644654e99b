/*
 * Pause overlay that loads its textures from Resources, freezes game time in Start and draws three
 * buttons in a 1280x800 layout scaled to the screen. Menu loads scene index 0, restart loads index
 * 1, and resume hides this GameObject. Each button plays a click when the FX setting is 1 and sets
 * the time scale back to 1.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class pausemenu : MonoBehaviour
{
	
	public Texture Background;
	public Texture btnResume;
	public Texture btnRestart;
	public Texture btnMenu;
	public Texture Back;
	
	public GUISkin guiSkin;
	
	public int Swidth = 1280;
	public int Sheight = 800;
	
	public int SoundsPlayStatus;
	
	public AudioClip clip;
	
	public GUIStyle[] custom;
	public GUIStyle resumestyle;
	
	public virtual void Awake()
	{
		Background = (Texture) UnityEngine.Resources.Load("Popup2");
		Back= (Texture)UnityEngine.Resources.Load("Popup");
		
		btnMenu = (Texture)UnityEngine.Resources.Load("Menu");
		btnResume = (Texture) UnityEngine.Resources.Load("Resume");
		btnRestart = (Texture) UnityEngine.Resources.Load("Restart");
		
		// The click follows the same FX setting as Sound, with a default of 1.
		SoundsPlayStatus=PlayerPrefs.GetInt("FX",1);
		
		
	}
	
	public virtual void Start()
	{
		
		
		// Game time freezes as soon as the menu starts. Each button sets the time scale back to 1,
		// since it survives a scene load.
		Time.timeScale = 0;
		
	}
	
	
	public virtual void playClickAudio()
	{
		
		if (SoundsPlayStatus == 1)
	              AudioSource.PlayClipAtPoint(clip,new Vector3(5,1,2));
	}
	
	public static void AutoResize(int screenWidth, int screenHeight)
	{
	    // parseFloat turns the int into a float so the ratio is fractional; a 1920x1200 screen
	    // gives a scale of (1.5, 1.5).
	    Vector2 resizeRatio = new Vector2(Screen.width / UnityBuiltins.parseFloat(screenWidth), Screen.height / UnityBuiltins.parseFloat(screenHeight));
	    GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity,  new Vector3(resizeRatio.x, resizeRatio.y, 1));
	}
	
	
	public virtual void OnGUI() {
		
		AutoResize(Swidth, Sheight);
		
		GUI.depth = 80;
		
		// Drawn at a fixed 1280x800, which matches the default Swidth and Sheight but does not
		// follow them if they change.
		GUI.DrawTexture(new Rect(0,0,1280,800), Background );
		
		
		GUI.BeginGroup(new Rect(0,0,Swidth,Sheight));
		
		// All three buttons share one row whose height depends on the loaded "Popup" texture.
		// Offsets of -375, -125 and +125 from the centre place the 250-wide buttons side by side.
		if (GUI.Button(new Rect(Swidth/2+125, Sheight/2 - Back.height /20, 250,100),string.Empty,guiSkin.GetStyle("Menu")))
		{
			playClickAudio();
			Time.timeScale=1;
			Application.LoadLevel(0); 
		}
		
		if (GUI.Button(new Rect(Swidth/2-125, Sheight/2 - Back.height /20, 250,100), string.Empty,guiSkin.GetStyle("restart")))
		{
			playClickAudio();
			Time.timeScale=1;
			 Application.LoadLevel(1);
		}
		
		if(GUI.Button(new Rect(Swidth/2-375, Sheight/2 - Back.height /20, 250,100),string.Empty,guiSkin.GetStyle("Resume")))
		{
			playClickAudio();
			Time.timeScale=1;
			gameObject.SetActive(false);
		}
		
		GUI.EndGroup();
		
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
}
