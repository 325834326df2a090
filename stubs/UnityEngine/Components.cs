// Stand-in for the game engine (not the engine): cameras and the state-holding components (no renderer, sound or physics).

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		// The viewport, normalised to the screen.
		public Rect rect = new Rect(0, 0, 1, 1);

		public Rect pixelRect
		{
			get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
			set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
		}
		public int pixelWidth { get { return (int)pixelRect.width; } }
		public int pixelHeight { get { return (int)pixelRect.height; } }

		// Orthographic: the viewport's height spans twice orthographicSize around the camera.
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Rect r = pixelRect;
			float h = orthographicSize, w = h * r.width / r.height;
			var local = new Vector3(((p.x - r.x) / r.width * 2 - 1) * w, ((p.y - r.y) / r.height * 2 - 1) * h, p.z);
			return transform.position + transform.rotation * local;
		}
		public Ray ScreenPointToRay(Vector3 p) { return new Ray { origin = ScreenToWorldPoint(new Vector3(p.x, p.y, 0)) }; }
	}

	// Only the origin: the world point under the screen point.
	public struct Ray
	{
		public Vector3 origin;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, playOnAwake = true;
		public float volume = 1f;
		bool m_Playing;

		public bool isPlaying { get { return m_Playing; } }
		/// <summary>
		/// isPlaying stays true until Stop here, even for a clip that does not loop, while in Unity
		/// it turns false once the clip has played to its end.
		/// </summary>
		public void Play() { m_Playing = clip != null; }
		public void Stop() { m_Playing = false; }
		/// <summary>
		/// Plays nothing in this stub, while Unity plays the clip once at volume scaled by
		/// volumeScale.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { }
	}

	public class ParticleSystem : Component
	{
		public struct MainModule
		{
			/// <summary>
			/// Fixed at five seconds here, while Unity returns the duration set on the particle
			/// system.
			/// </summary>
			public float duration { get { return 5f; } }
		}

		public float startDelay, playbackSpeed = 1f;
		public int maxParticles = 1000;
		bool m_Playing;

		public MainModule main { get { return new MainModule(); } }
		public bool isPlaying { get { return m_Playing; } }
		public void Play() { m_Playing = true; }
		public void Stop() { m_Playing = false; }
		public void Simulate(float t, bool withChildren, bool restart) { }
	}

	public class Animator : Behaviour
	{
		public void SetTrigger(string name) { }
	}

	public class Renderer : Component
	{
		public Material sharedMaterial, material;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size;
	}

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve
	{
		readonly Keyframe[] m_Keys;
		public AnimationCurve(params Keyframe[] keys) { m_Keys = keys; }

		// Flat tangents (keys made from time and value): smooth steps between keys.
		public float Evaluate(float time)
		{
			if (m_Keys.Length == 0) return 0;
			if (time <= m_Keys[0].time) return m_Keys[0].value;
			for (int i = 1; i < m_Keys.Length; i++)
				if (time <= m_Keys[i].time)
				{
					Keyframe a = m_Keys[i - 1], b = m_Keys[i];
					float t = (time - a.time) / (b.time - a.time);
					return a.value + (b.value - a.value) * t * t * (3 - 2 * t);
				}
			return m_Keys[m_Keys.Length - 1].value;
		}
	}
}
