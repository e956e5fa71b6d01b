// Stand-in for the Unity player's main loop: the host's side, not Unity API. It holds the level
// table, runs frames of game time and turns a click or a key press into the engine's input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		/// <summary>Level names to the builders that make their objects, filled by the console player.</summary>
		public static readonly Dictionary<string, Action> Levels = new Dictionary<string, Action>();
		/// <summary>The live objects, in the order they were made.</summary>
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static bool HasQuit { get; private set; }

		internal const float Step = 1f / 30f;
		internal static double time;
		internal static GameObject pressed;
		static GameObject released, down;
		internal static KeyCode? key;

		static int frame;
		static bool inEndOfFrame;
		static string pendingLevel;
		static readonly List<MonoBehaviour> toAwake = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
		static readonly List<GameObject> toDestroy = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public int readyFrame;
			public double readyTime;
			public bool atEndOfFrame;
		}

		/// <summary>Runs one frame of game time.</summary>
		public static void Frame() {
			frame++;
			time += Step;
			AwakePending();
			foreach (var b in toStart.ToArray()) {
				toStart.Remove(b);
				if (!b.gameObject.destroyed)
					Invoke(b, "Start");
			}
			if (pressed != null && Clickable(pressed)) {
				down = pressed;
				Send(down, "OnMouseDown", false);
			}
			if (released != null && released == down && !down.destroyed)
				Send(down, "OnMouseUp", false);
			Broadcast("Update");
			Resume(false);
			Broadcast("LateUpdate");
			inEndOfFrame = true;
			Resume(true);
			inEndOfFrame = false;
			foreach (var go in toDestroy.ToArray())
				Remove(go);
			toDestroy.Clear();
			if (pendingLevel != null)
				LoadNow();
		}

		/// <summary>Runs frames until that much game time has passed.</summary>
		public static void Run(float seconds) {
			for (int i = (int)Math.Ceiling(seconds / Step - 1e-3); i > 0; i--)
				Frame();
		}

		/// <summary>A press frame and a release frame on the object.</summary>
		public static void Click(GameObject target) {
			down = null;
			pressed = target;
			Frame();
			pressed = null;
			released = target;
			Frame();
			released = null;
		}

		/// <summary>One frame in which GetKeyDown(code) is true.</summary>
		public static void Press(KeyCode code) {
			key = code;
			Frame();
			key = null;
		}

		/// <summary>Drops every object, routine and pending load without messages, and forgets the
		/// prefs read so far, so the next use reads them from the current data folder.</summary>
		public static void Reset() {
			foreach (var go in Objects)
				go.destroyed = true;
			Objects.Clear();
			toAwake.Clear();
			toStart.Clear();
			toDestroy.Clear();
			routines.Clear();
			pendingLevel = null;
			pressed = released = down = null;
			key = null;
			HasQuit = false;
			Application.loadedLevelName = "";
			PlayerPrefs.Forget();
		}

		/// <summary>Whether a click reaches the object: it is live and has an enabled collider.</summary>
		public static bool Clickable(GameObject go) {
			var c3 = go.GetComponent<Collider>();
			var c2 = go.GetComponent<Collider2D>();
			return !go.destroyed && (c3 != null && c3.enabled || c2 != null && c2.enabled);
		}

		internal static void Added(Component c) {
			if (c is MonoBehaviour b)
				toAwake.Add(b);
		}

		static void AwakePending() {
			while (toAwake.Count > 0) {
				var b = toAwake[0];
				toAwake.RemoveAt(0);
				Invoke(b, "Awake");
				Invoke(b, "OnEnable");
				toStart.Add(b);
			}
		}

		internal static void Load(string name) {
			if (Levels.ContainsKey(name))
				pendingLevel = name;
			else
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}

		static void LoadNow() {
			string name = pendingLevel;
			pendingLevel = null;
			foreach (var go in Objects.ToArray())
				Remove(go);
			Application.loadedLevelName = name;
			Levels[name]();
			AwakePending();
		}

		internal static void Destroy(GameObject go) {
			if (go != null && !toDestroy.Contains(go))
				toDestroy.Add(go);
		}

		static void Remove(GameObject go) {
			if (go.destroyed)
				return;
			Send(go, "OnDisable", false);
			Send(go, "OnDestroy", false);
			go.destroyed = true;
			Objects.Remove(go);
			routines.RemoveAll(r => r.owner.gameObject == go);
		}

		internal static void Quit() {
			Broadcast("OnApplicationQuit");
			PlayerPrefs.Save();
			HasQuit = true;
		}

		static void Broadcast(string message) {
			foreach (var go in Objects.ToArray())
				if (!go.destroyed)
					Send(go, message, false);
		}

		/// <summary>Calls the message on each behaviour of the object; false when none has it.</summary>
		internal static bool Send(GameObject go, string message, bool needReceiver = true) {
			bool received = false;
			foreach (var c in go.components.ToArray())
				if (c is MonoBehaviour b)
					received |= Invoke(b, message);
			if (!received && needReceiver)
				Debug.LogError("SendMessage " + message + " has no receiver!");
			return received;
		}

		static bool Invoke(MonoBehaviour b, string message) {
			var key = (b.GetType(), message);
			if (!methods.TryGetValue(key, out var m)) {
				m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				methods[key] = m;
			}
			if (m == null)
				return false;
			try {
				if (m.Invoke(b, null) is IEnumerator routine)
					StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e) {
				LogException(e.InnerException);
			}
			return true;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) {
			var r = new Routine { owner = owner, body = body };
			if (Advance(r))
				routines.Add(r);
		}

		/// <summary>Runs the routine to its next yield and sets when it goes on; false when it ended.</summary>
		static bool Advance(Routine r) {
			try {
				if (!r.body.MoveNext())
					return false;
			}
			catch (Exception e) {
				LogException(e);
				return false;
			}
			object wait = r.body.Current;
			r.atEndOfFrame = wait is WaitForEndOfFrame;
			r.readyFrame = r.atEndOfFrame && !inEndOfFrame ? frame : frame + 1;
			r.readyTime = wait is WaitForSeconds w ? time + w.seconds : 0;
			return true;
		}

		static void Resume(bool endOfFrame) {
			foreach (var r in routines.ToArray()) {
				if (r.atEndOfFrame != endOfFrame || r.readyFrame > frame || r.readyTime > time + 1e-6)
					continue;
				if (!routines.Contains(r) || r.owner.gameObject.destroyed)
					continue;
				if (!Advance(r))
					routines.Remove(r);
			}
		}

		static void LogException(Exception e) {
			Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
	}
}
