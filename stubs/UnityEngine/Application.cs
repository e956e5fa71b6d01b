// Stand-in for the Unity engine's Application and PlayerPrefs. The data folder is
// UNITY_PERSISTENT_DATA_PATH when set, else a folder in the user's local data folder; the platform
// is Android unless UNITY_PLATFORM names another RuntimePlatform. Prefs live in prefs.json there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
	public enum RuntimePlatform {
		Android = 11,
		LinuxPlayer = 13
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; } = "";

		public static RuntimePlatform platform {
			get {
				RuntimePlatform named;
				return Enum.TryParse(Environment.GetEnvironmentVariable("UNITY_PLATFORM"), out named) ? named : RuntimePlatform.Android;
			}
		}

		public static string persistentDataPath {
			get {
				string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		/// <summary>Takes effect at the end of the current frame.</summary>
		public static void LoadLevel(string name) {
			Host.Load(name);
		}

		/// <summary>OnApplicationQuit to every behaviour, the prefs written, and the host's loop ends.</summary>
		public static void Quit() {
			Host.Quit();
		}

		/// <summary>The stand-in device has no browser: the address is logged.</summary>
		public static void OpenURL(string url) {
			Debug.Log("OpenURL: " + url);
		}
	}

	public static class PlayerPrefs {
		class Stored {
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
		}

		static Stored values;

		static string FilePath {
			get { return Path.Combine(Application.persistentDataPath, "prefs.json"); }
		}

		static Stored Values {
			get {
				if (values == null)
					values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Stored>(File.ReadAllText(FilePath)) : new Stored();
				return values;
			}
		}

		public static string GetString(string key) {
			string value;
			return Values.Strings.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value) {
			Values.Strings[key] = value;
		}

		public static int GetInt(string key) {
			int value;
			return Values.Ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			Values.Ints[key] = value;
		}

		public static void DeleteAll() {
			values = new Stored();
		}

		public static void Save() {
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		}

		/// <summary>Stand-in only: the next use reads the file again.</summary>
		internal static void Forget() {
			values = null;
		}
	}
}
