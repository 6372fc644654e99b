using UnityEngine;

/// <summary>
/// The rifle on the player: a scope that zooms the camera in steps, and a shot along the player's
/// facing that hands a hit to the animal's Hit_Body.
/// </summary>
public class GunHanddle : MonoBehaviour
{
	public float fireRate = 0.5f;
	public float range = 500f;
	public float normalView = 60f;
	public float[] zoomViews = { 30f, 20f, 10f };
	public AudioClip shootSound;
	private bool zoomed;
	private int zoomStep;
	private float nextFire;

	public void Zoom()
	{
		zoomed = !zoomed;
		camera.fieldOfView = zoomed ? zoomViews[zoomStep] : normalView;
	}

	public void ZoomAdjust(int step)
	{
		zoomStep = Mathf.Clamp(zoomStep + step, 0, zoomViews.Length - 1);
		if (zoomed)
			camera.fieldOfView = zoomViews[zoomStep];
	}

	public void Shoot()
	{
		if (Time.time < nextFire)
			return;
		nextFire = Time.time + fireRate;
		audio.PlayOneShot(shootSound);
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit, range))
		{
			Hit_Body body = hit.collider.GetComponent<Hit_Body>();
			// A kill made through the scope asks FPSInputController for one zoom toggle, out.
			if (body != null && body.Hit() && zoomed)
				Hit_Body.set = 1;
		}
	}
}
