using System;
using UnityEngine;

/// <summary>
/// Selection screen: Day or Night, then an animal set. A pick saves Selection, opens that set's
/// level map on the same object and hides this screen.
/// </summary>
[Serializable]
public class LevelSelection : MonoBehaviour
{
	public static bool day = true;

	Sound sound;

	public GUISkin skin;

	float originalWidth = 1024f;
	float originalHeight = 768f;
	private Vector3 scale;

	// Animal set, its Selection value and its level map.
	string[] animals = { "Boar", "Bear", "Pig", "Stag", "Fox" };
	int[] selections = { 1, 2, 3, 4, 8 };
	string[] maps = { "Levels", "Levels1", "Levels2", "Levels3", "Level5" };

	public virtual void Start()
	{
		sound = (Sound)FindObjectOfType(typeof(Sound));
	}

	public virtual void OnGUI()
	{
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		var svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.skin = skin;
		GUI.Box(new Rect(0, 0, originalWidth, originalHeight), day ? "Day" : "Night");
		if (GUI.Button(new Rect(312, 120, 180, 90), "Day"))
			day = true;
		if (GUI.Button(new Rect(532, 120, 180, 90), "Night"))
			day = false;
		for (int i = 0; i < animals.Length; i++)
		{
			if (GUI.Button(new Rect(37 + i * 195, 380, 170, 170), animals[i]))
			{
				sound.SendMessage("Play_FxSound");
				PlayerPrefs.SetInt("Selection", selections[i]);
				((Behaviour)GetComponent(maps[i])).enabled = true;
				enabled = false;
			}
		}
		GUI.matrix = svMat;
	}
}
