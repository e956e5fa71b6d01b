// Stand-in for the Unity engine's bridge to the Android device (AndroidJavaClass and
// AndroidJavaObject). There is no device: an object records what the code asks of it, a static
// string field answers "<class>.<FIELD>", a call that returns an object gives one named after that
// call, and a call that returns nothing (such as the activity's startActivity) is logged with all
// that was set on its arguments.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class AndroidJavaObject {
		readonly string description;
		readonly List<string> calls = new List<string>();

		public AndroidJavaObject(string className, params object[] args) {
			description = className;
		}

		public T Call<T>(string methodName, params object[] args) {
			return Answer<T>(description + "." + Record(methodName, args));
		}

		public void Call(string methodName, params object[] args) {
			Debug.Log(description + "." + Record(methodName, args));
		}

		public T GetStatic<T>(string fieldName) {
			return Answer<T>(description + "." + fieldName);
		}

		public T CallStatic<T>(string methodName, params object[] args) {
			return Answer<T>(description + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public override string ToString() {
			return calls.Count == 0 ? description : description + " {" + string.Join("; ", calls) + "}";
		}

		string Record(string methodName, object[] args) {
			string call = methodName + "(" + string.Join(", ", args.Select(a => a == null ? "null" : a.ToString())) + ")";
			calls.Add(call);
			return call;
		}

		T Answer<T>(string what) {
			if (typeof(T) == typeof(string))
				return (T)(object)what;
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(what);
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) {
		}
	}
}
