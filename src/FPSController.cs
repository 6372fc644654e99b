using UnityEngine;

/// <summary>
/// First-person motor of the player. Aim turns the view from a drag, Move walks along the current
/// yaw, Jump lifts the player off the ground and gravity brings it back to its starting height.
/// </summary>
public class FPSController : MonoBehaviour
{
	public float sensitivity = 0.2f;
	public float speed = 6f;
	public float jumpSpeed = 8f;
	public float gravity = 20f;
	public float maxPitch = 80f;
	private float yaw;
	private float pitch;
	private float ground;
	private float upSpeed;

	void Awake()
	{
		ground = transform.position.y;
	}

	public void Aim(Vector2 drag)
	{
		yaw += drag.x * sensitivity;
		// Dragging up looks up, which is a negative pitch.
		pitch = Mathf.Clamp(pitch - drag.y * sensitivity, -maxPitch, maxPitch);
		transform.rotation = Quaternion.Euler(pitch, yaw, 0);
	}

	public void Move(Vector3 dir)
	{
		Vector3 step = Quaternion.Euler(0, yaw, 0) * dir * speed * Time.deltaTime;
		upSpeed -= gravity * Time.deltaTime;
		step.y = upSpeed * Time.deltaTime;
		transform.position += step;
		if (transform.position.y <= ground)
		{
			transform.position = new Vector3(transform.position.x, ground, transform.position.z);
			upSpeed = 0;
		}
	}

	public void Jump(bool jump)
	{
		if (jump && transform.position.y <= ground)
			upSpeed = jumpSpeed;
	}
}
