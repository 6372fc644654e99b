using UnityEngine;

/// <summary>
/// Night vision on the player in night scenes. It starts disabled; while the night button keeps it
/// enabled, its texture covers the whole screen.
/// </summary>
public class NightVision : MonoBehaviour
{
	public Texture nightTexture;

	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), nightTexture);
	}
}
