using UnityEngine;

/// <summary>
/// A duck in the day scenes. The fire button sets fire; from then on the duck flies up and away.
/// </summary>
public class DuckFly : MonoBehaviour
{
	public static bool fire;
	public float speed = 10f;

	void Start()
	{
		fire = false;
	}

	void Update()
	{
		if (fire)
			transform.position += (Vector3.up + transform.forward) * speed * Time.deltaTime;
	}
}
