// Stand-in for the Unity engine (UnityEngine): objects, components, transforms and behaviours.
// Nothing here is Unity's code; see shared/ENGINE.md.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Unity makes a destroyed Object compare equal to null; this stub has no such == overload,
		/// so only this flag marks it.
		/// </summary>
		internal bool destroyed;
		public virtual string name { get; set; }
		public static void Destroy (Object obj) { if (obj != null) Engine.doomed.Add (obj); }
		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keep = true;
		}
		/// <summary>
		/// Gives the bare name here, where Unity adds the type in parentheses.
		/// </summary>
		public override string ToString () { return name; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool keep;
		bool active = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform> (); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { Transform p = transform.parent; return active && !destroyed && (p == null || p.gameObject.activeInHierarchy); }
		}
		/// <summary>
		/// Sends no OnEnable or OnDisable in this stub, unlike Unity.
		/// </summary>
		public void SetActive (bool value) { active = value; }

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof (T)); }
		public Component GetComponent (System.Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c)) return c;
			return null;
		}
		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public Component AddComponent (System.Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (GetComponent (r.m_Type0) == null) AddComponent (r.m_Type0);
			Component c = (Component)System.Activator.CreateInstance (type);
			c.owner = this;
			components.Add (c);
			// Only Awake is sent here; Unity also sends OnEnable to an enabled behaviour on an
			// active object.
			if (activeInHierarchy) Engine.Send (c, "Awake");
			return c;
		}
		public void SendMessage (string methodName, object value = null)
		{
			// A message with no receiver is dropped without a word here, where Unity's default
			// logs an error.
			foreach (Component c in components.ToArray ()) Engine.Send (c, methodName, value);
		}
		public static GameObject Find (string name)
		{
			// Matches the whole name only; Unity's Find also takes a path of names separated by
			// slashes.
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Transform transform { get { return owner.transform; } }
		public Rigidbody2D rigidbody2D { get { return owner.rigidbody2D; } }
		public Renderer renderer { get { return owner.renderer; } }
		public Collider collider { get { return owner.collider; } }
		public Collider2D collider2D { get { return owner.collider2D; } }
		public Animation animation { get { return owner.animation; } }
		public AudioSource audio { get { return owner.audio; } }
		public GUITexture guiTexture { get { return owner.guiTexture; } }
		public T GetComponent<T> () where T : Component { return owner.GetComponent<T> (); }
		public void SendMessage (string methodName, object value = null) { owner.SendMessage (methodName, value); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.Run (this, routine); }
		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
				position = p;
				rotation = r;
			}
		}
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}
		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
		public void Translate (Vector3 translation) { position = position + rotation * translation; }
		public void Rotate (float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler (xAngle, yAngle, zAngle); }
	}

	public class YieldInstruction { }
	public class Coroutine : YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[System.AttributeUsage (System.AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : System.Attribute
	{
		public System.Type m_Type0;
		public RequireComponent (System.Type requiredComponent) { m_Type0 = requiredComponent; }
	}
	public class HideInInspector : System.Attribute { }
}
