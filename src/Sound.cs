using System;
using UnityEngine;

[Serializable]
public class Sound : MonoBehaviour
{
	
	[NonSerialized] private static Sound instance;
	
	float originalWidth = 1024f; // you can use any resolution you want
	float originalHeight = 768f; // you can use any resolution you want
	private Vector3 scale;
	
	public AudioClip backGround_Music;
	public AudioClip button_Sound;
	private AudioSource backGround;
	private AudioSource button;

	public static Sound GetInstance() {
		return instance;
	}
	
	/// <summary>
	/// Keeps one Sound across scene loads. A later copy destroys its own GameObject and returns
	/// before it can take the static slot.
	/// </summary>
	public virtual void Awake() {
		if(instance != null && instance != this)
		{
			Destroy(gameObject);
			return ;
		}
		
		instance = this;
		DontDestroyOnLoad(gameObject);
		
	}
	
	// Use this for initialization
	public virtual void  Start () {
	
		Set_BackGround();
		Set_Audio();
		
	}
	
	// Update is called once per frame
	public virtual void  Update () {
		
		
		
		
	}
	
	public virtual void Set_BackGround()
	{
		
		// The background source is created once, the first time Music is exactly 1.
		// Play_BackGround and Stop_Background use the source made here.
		if(PlayerPrefs.GetInt("Music") == 1)
		{
		if(backGround == null)
		backGround = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		backGround.loop = true;
		backGround.clip = backGround_Music;
		backGround.volume = 1;
		
		// The source is set up either way, but playback starts only when BackSound is 0.
		if(PlayerPrefs.GetInt("BackSound")==0)
			backGround.Play();
		
		}
		
	}
	
	public virtual void OnGUI()
	{
				scale.x = Screen.width/originalWidth; // calculate hor scale
				scale.y = Screen.height/originalHeight;
				scale.z = 1;
				var svMat = GUI.matrix; // save current matrix
				// substitute matrix - only scale is altered from standard
				GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
			
				// restore matrix before returning
				GUI.matrix = svMat; // restore matrix
		
	}
	
	public virtual void Play_BackGround()
	{
		backGround.Play();
	}
	
	public virtual void Stop_Background()
	{
		
		backGround.Stop();
	}
	
	public virtual void Set_Audio()
	{
		
		button = (AudioSource)gameObject.AddComponent(typeof(AudioSource));

		button.loop = false;
		button.clip = button_Sound;
		button.volume = 1.0f;
	}
	
	public virtual void Play_FxSound()
	{
		// An unset FX key reads as 0, so clicks stay silent until FX is saved as 1.
		if (PlayerPrefs.GetInt("FX")==1) {
			button.Play();
		}
	}

}
