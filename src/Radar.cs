using UnityEngine;

/// <summary>
/// Radar on the player: while the game runs, a blip for each live animal within range, placed by
/// its position relative to the player's position and yaw.
/// </summary>
public class Radar : MonoBehaviour
{
	public bool gamestart;
	public bool gameend = true;
	public float range = 100f;
	public Texture radarTexture;
	public Texture blipTexture;
	float originalWidth = 1024f;
	float originalHeight = 768f;
	private Vector3 scale;

	void OnGUI()
	{
		if (!gamestart || !gameend)
			return;
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		var svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		Rect radar = new Rect(originalWidth/2 - 75, 10, 150, 150);
		GUI.DrawTexture(radar, radarTexture);
		Vector3 forward = transform.forward;
		forward.y = 0;
		forward = forward.normalized;
		Vector3 right = new Vector3(forward.z, 0, -forward.x);
		foreach (Hit_Body animal in FindObjectsOfType(typeof(Hit_Body)))
		{
			Vector3 offset = animal.transform.position - transform.position;
			offset.y = 0;
			if (animal.tag == "deadbody" || offset.magnitude > range)
				continue;
			float x = Vector3.Dot(offset, right) / range * 75;
			float y = Vector3.Dot(offset, forward) / range * 75;
			GUI.DrawTexture(new Rect(radar.x + 75 + x - 3, radar.y + 75 - y - 3, 6, 6), blipTexture);
		}
		GUI.matrix = svMat;
	}
}
