// Stand-in for the Unity components and assets the game's scripts use: physics bodies and
// colliders (values kept, nothing simulated), animation, audio, lights, renderers, the legacy
// GUITexture and GUIText, particles and the camera. What a player would hear goes to Engine.Print.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; } = 256;
		public virtual int height { get; set; } = 256;
	}
	public class Texture2D : Texture { }
	public class Cubemap : Texture { }
	public class Sprite : Object { }
	public class Font : Object { }
	public class AudioClip : Object { }
	public class AnimationClip : Object { public float length = 1f; }
	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1f;
		public float drag;
		public float angularDrag = 0.05f;
		public bool isKinematic;
		public bool useGravity = true;
		/// <summary>Nothing is simulated: an impulse changes the velocity by force / mass.</summary>
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (isKinematic) return;
			// ForceMode.Force acts as an impulse here. Unity spreads a force over a physics step.
			// With mass 1 and a 0.02 s fixed step, a force of 10 adds 10 to the velocity here but
			// 0.2 per step in Unity. VelocityChange and Acceleration add the raw vector here.
			velocity += mode == ForceMode.Impulse || mode == ForceMode.Force ? force / mass : force;
		}
	}

	public class Collider : Component
	{
		bool m_Enabled = true;
		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		public bool isTrigger;
	}

	public class Collision
	{
		readonly Collider m_Collider;
		public Collision(Collider collider) { m_Collider = collider; }
		public Collider collider { get { return m_Collider; } }
		public GameObject gameObject { get { return m_Collider.gameObject; } }
		public Transform transform { get { return m_Collider.transform; } }
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public float time;
		public AnimationClip clip;
		public float length { get { return clip != null ? clip.length : 1f; } }
	}

	/// <summary>Legacy Animation: keeps its clips and which one plays.</summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public AnimationClip[] clips = new AnimationClip[0];
		readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
		public string playing { get; private set; }
		public AnimationState this[string name]
		{
			get
			{
				if (!m_States.TryGetValue(name, out AnimationState s))
				{
					AnimationClip c = clips.FirstOrDefault(x => x && x.name == name) ?? (clip && clip.name == name ? clip : null);
					if (c == null) return null;
					m_States[name] = s = new AnimationState { name = name, clip = c };
				}
				return s;
			}
		}
		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string name) { if (this[name] == null) return false; playing = name; this[name].time = 0f; return true; }
		/// <summary>
		/// The new clip starts at once, with no blend; in Unity, CrossFade fades the clips into
		/// each other over fadeLength.
		/// </summary>
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public void Stop() { playing = null; }
		/// <summary>
		/// A clip stays playing until Stop or another Play, because nothing advances its time;
		/// Unity stops a clip that does not loop at its end.
		/// </summary>
		public bool isPlaying { get { return playing != null; } }
		public bool IsPlaying(string name) { return playing == name; }
	}

	/// <summary>Animator: keeps the parameters the scripts set.</summary>
	public class Animator : Behaviour
	{
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) ? (int)v : 0; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Heard(clip ? clip.name : name); }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip c) { Heard(c ? c.name : name); }
		/// <summary>A muted listener hears nothing, so nothing is written.</summary>
		static void Heard(string sound) { if (AudioListener.volume > 0f) Engine.Print("[sound] " + sound); }
		/// <summary>
		/// volumeScale is ignored here, while Unity scales the clip's volume by it.
		/// </summary>
		public void PlayOneShot(AudioClip c, float volumeScale) { PlayOneShot(c); }
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
		public Color color = Color.white;
		public Texture cookie;
	}

	public class Renderer : Component
	{
		bool m_Enabled = true;
		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		public Material material = new Material();
	}
	public class SpriteRenderer : Renderer { public Sprite sprite; public Color color = Color.white; }

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		/// <summary>The enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
					if (go.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}
	}

	public class GUIElement : Behaviour { }

	/// <summary>Legacy GUITexture: a screen rect from the viewport position, the scale and pixelInset.</summary>
	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.lossyScale;
			float w = Screen.width, h = Screen.height;
			return new Rect(p.x * w - s.x * w * 0.5f + pixelInset.x, p.y * h - s.y * h * 0.5f + pixelInset.y,
				s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}
		public Rect GetScreenRect(Camera camera) { return GetScreenRect(); }
		public bool HitTest(Vector3 screenPosition) { return enabled && gameObject.activeInHierarchy && GetScreenRect().Contains(screenPosition); }
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
	}
}
