// Stand-in for the Unity engine (UnityEngine): cameras, renderers, legacy animation, the animator,
// sound, particles, text and GUI textures. Nothing is drawn or heard.
// Nothing here is Unity's code; see shared/ENGINE.md.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Vector3 size = new Vector3 (1, 1, 0);
		public bool enabled = true;
		/// <summary>Centred on the transform; the host may set its size.</summary>
		public Bounds bounds
		{
			get { return new Bounds (transform.position, size); }
			set { size = value.size; }
		}
		public bool isVisible
		{
			get { return enabled && gameObject.activeInHierarchy && Engine.Scene<Camera> ().Exists (c => c.enabled && c.Sees (bounds)); }
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		float? fixedAspect;
		public float aspect
		{
			get { return fixedAspect ?? Screen.width / (float)Screen.height; }
			set { fixedAspect = value; }
		}
		public static Camera current { get; internal set; }
		public static Camera main
		{
			get { return Engine.Scene<Camera> ().Find (c => c.enabled && c.tag == "MainCamera"); }
		}
		/// <summary>Orthographic: pixels to world around the camera's position.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3 (
				c.x + (position.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect,
				c.y + (position.y / Screen.height - 0.5f) * 2 * orthographicSize,
				c.z + position.z);
		}
		internal bool Sees (Bounds b)
		{
			Vector3 c = transform.position;
			return Mathf.Abs (b.center.x - c.x) < b.extents.x + orthographicSize * aspect
				&& Mathf.Abs (b.center.y - c.y) < b.extents.y + orthographicSize;
		}
	}

	public class AnimationState
	{
		public string name;
		public int layer;
		public float weight;
		public float speed = 1;
		public bool enabled;
		/// <summary>
		/// The mixing transform is ignored, unlike Unity, which limits the state to that transform
		/// and its children.
		/// </summary>
		public void AddMixingTransform (Transform mix) { }
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		readonly List<AnimationState> queued = new List<AnimationState> ();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue (name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		/// <summary>
		/// A state plays until it is stopped or replaced, since no clip time passes here; in Unity
		/// a clip that does not loop stops at its end.
		/// </summary>
		public bool IsPlaying (string name) { return this[name].enabled; }
		public bool Play (string animation)
		{
			AnimationState s = this[animation];
			foreach (AnimationState o in states.Values)
				if (o.layer == s.layer) o.enabled = false;
			s.enabled = true;
			return true;
		}
		/// <summary>
		/// The clip switches at once with no fade, unlike Unity, which blends the weights over 0.3
		/// seconds by default.
		/// </summary>
		public void CrossFade (string animation) { Play (animation); }
		public void Blend (string animation) { this[animation].enabled = true; }
		public void Stop (string name) { this[name].enabled = false; PlayQueued (); }
		public AnimationState CrossFadeQueued (string animation)
		{
			queued.Add (this[animation]);
			PlayQueued ();
			return this[animation];
		}
		// A queued clip starts once no other clip plays on its layer.
		void PlayQueued ()
		{
			foreach (AnimationState s in queued.ToArray ()) {
				bool busy = false;
				foreach (AnimationState o in states.Values) busy |= o != s && o.enabled && o.layer == s.layer;
				if (!busy) { queued.Remove (s); Play (s.name); }
			}
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, float> values = new Dictionary<string, float> ();
		public void SetBool (string name, bool value) { values[name] = value ? 1 : 0; }
		public bool GetBool (string name) { return GetFloat (name) != 0; }
		public void SetFloat (string name, float value) { values[name] = value; }
		public float GetFloat (string name) { float v; return values.TryGetValue (name, out v) ? v : 0; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Pause () { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public bool HitTest (Vector3 screenPosition) { return pixelInset.Contains (screenPosition); }
	}
}
