using UnityEngine;

/// <summary>
/// Reads the finger that touched down inside one screen area, given in touch coordinates (origin
/// bottom-left). Each method keeps its own reference point, so a drag and a joystick can read the
/// same finger.
/// </summary>
public class TouchScreenVal
{
	private class Reference
	{
		public int finger = -1;
		public Vector2 point;
	}

	private Rect area;
	private Reference drag = new Reference();
	private Reference stick = new Reference();

	public TouchScreenVal(Rect area)
	{
		this.area = area;
	}

	/// <summary>True on the frame a touch begins inside the area.</summary>
	public bool OnTouchPress()
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began && area.Contains(touch.position))
				return true;
		}
		return false;
	}

	/// <summary>The finger's movement since the reference point, which follows the finger; fixdrag eases it halfway each frame.</summary>
	public Vector2 OnDragDirection(bool fixdrag)
	{
		return Direction(drag, fixdrag, false);
	}

	/// <summary>Like a joystick: the normalised direction from where the touch began to the finger.</summary>
	public Vector2 OnTouchDirection(bool fixdrag)
	{
		return Direction(stick, fixdrag, true);
	}

	private Vector2 Direction(Reference reference, bool fixdrag, bool joystick)
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began && area.Contains(touch.position))
			{
				reference.finger = touch.fingerId;
				reference.point = touch.position;
			}
			if (touch.fingerId != reference.finger)
				continue;
			Vector2 delta = touch.position - reference.point;
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				reference.finger = -1;
			else if (fixdrag)
				reference.point = (reference.point + touch.position) / 2;
			else if (!joystick)
				reference.point = touch.position;
			return joystick ? delta.normalized : delta;
		}
		return Vector2.zero;
	}
}
