// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform and
// MonoBehaviour. The host (Host.cs) runs their messages; a few members marked below exist only so
// that the scenes, the console player and the tests can build a level.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>The object goes at the end of the frame, after OnDisable and OnDestroy.</summary>
		public static void Destroy(Object obj) {
			Host.Destroy(obj as GameObject);
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		/// <summary>Stand-in only: a new object in the current level.</summary>
		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Host.Objects.Add(this);
		}

		/// <summary>Stand-in only.</summary>
		public string tag { get; set; } = "Untagged";

		public Transform transform { get; }

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public ParticleEmitter particleEmitter {
			get { return GetComponent<ParticleEmitter>(); }
		}

		/// <summary>Stand-in only: Awake and OnEnable come once the level is built, or at the next frame.</summary>
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			Host.Added(c);
			return c;
		}

		public T GetComponent<T>() where T : class {
			foreach (var c in components)
				if (c is T found)
					return found;
			return null;
		}

		/// <summary>The stand-in has no hierarchy, so this looks at the object itself.</summary>
		public T GetComponentInChildren<T>() where T : class {
			return GetComponent<T>();
		}

		public void SendMessage(string methodName) {
			Host.Send(this, methodName);
		}

		public static GameObject Find(string name) {
			return Host.Objects.Find(o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Host.Objects.Find(o => o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public Collider2D collider2D {
			get { return GetComponent<Collider2D>(); }
		}

		public ParticleEmitter particleEmitter {
			get { return GetComponent<ParticleEmitter>(); }
		}

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName) {
			gameObject.SendMessage(methodName);
		}
	}

	public class Transform : Component {
		public Vector3 position { get; set; }
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine(IEnumerator routine) {
			Host.StartCoroutine(this, routine);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame {
	}

	public class ExecuteInEditMode : System.Attribute {
	}
}
