// Stand-in for Unity's audio, animation, camera and physics components: no sound, pictures or
// physics engine; audio prints "[audio] OBJECT play|stop|one shot CLIP", animation remembers the
// clip it plays, and Physics.Raycast tests axis-aligned BoxColliders.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public bool playOnAwake = true;
		bool playing;

		static string Name(AudioClip c) { return c == null ? "null" : c.name; }

		public void Play()
		{
			playing = true;
			Engine.Print("[audio] " + name + " play " + Name(clip));
		}
		public void Stop()
		{
			playing = false;
			Engine.Print("[audio] " + name + " stop " + Name(clip));
		}
		public void PlayOneShot(AudioClip oneShot) { Engine.Print("[audio] " + name + " one shot " + Name(oneShot)); }
		public static void PlayClipAtPoint(AudioClip oneShot, Vector3 position) { Engine.Print("[audio] One shot audio one shot " + Name(oneShot)); }

		// a clip has no length here, so only a looping source is still playing later
		internal override void Activated()
		{
			if (playOnAwake && clip != null)
				Play();
		}
		internal override void Deactivated()
		{
			if (playing && loop)
				Stop();
		}
	}

	public class Animation : Behaviour
	{
		public string playing = "";
		public bool Play(string animationName)
		{
			playing = animationName;
			return true;
		}
		public void CrossFade(string animationName, float fadeLength) { playing = animationName; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>Nearest enabled BoxCollider of an active object along the ray: a world axis-aligned box round its position.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = distance;
			foreach (Object o in Object.FindObjectsOfType(typeof(BoxCollider))) {
				BoxCollider box = (BoxCollider)o;
				if (!box.enabled)
					continue;
				Vector3 min = box.transform.position - box.size / 2, max = box.transform.position + box.size / 2;
				float near = 0, far = best;
				float[] os = { origin.x, origin.y, origin.z }, ds = { d.x, d.y, d.z }, lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
				for (int i = 0; i < 3 && near <= far; i++) {
					if (System.Math.Abs(ds[i]) < 1e-8f) {
						if (os[i] < lo[i] || os[i] > hi[i])
							far = -1;
						continue;
					}
					float t1 = (lo[i] - os[i]) / ds[i], t2 = (hi[i] - os[i]) / ds[i];
					near = System.Math.Max(near, System.Math.Min(t1, t2));
					far = System.Math.Min(far, System.Math.Max(t1, t2));
				}
				if (near <= far) {
					best = near;
					hitInfo = new RaycastHit { collider = box };
				}
			}
			return hitInfo.collider != null;
		}
	}
}
