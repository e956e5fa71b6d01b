using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Drives the game as the console player does: the level table from src/Scenes.cs, prefs in a fresh
/// folder for each test, and the player log kept for reading.
/// </summary>
public abstract class GameTest : IDisposable {
	static readonly string[] parts = {"rambut", "kepala", "mulut", "mata", "hidung", "alis"};
	readonly string data = Directory.CreateTempSubdirectory("game-test").FullName;
	readonly TextWriter stderr = Console.Error;
	protected readonly StringWriter log = new StringWriter();

	protected GameTest () {
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", data);
		Host.Reset();
		Scenes.Register();
		Console.SetError(log);
	}

	public void Dispose () {
		Console.SetError(stderr);
		Environment.SetEnvironmentVariable("UNITY_PLATFORM", null);
		Directory.Delete(data, true);
	}

	protected string DataFolder {
		get { return data; }
	}

	protected static string Level {
		get { return Application.loadedLevelName; }
	}

	/// <summary>Loads the level and runs the frame in which its behaviours start.</summary>
	protected static void Load (string level) {
		Application.LoadLevel(level);
		Host.Frame();
		Host.Frame();
	}

	protected static GameObject Find (string name) {
		return GameObject.Find(name);
	}

	protected static void Click (string name) {
		Host.Click(Find(name));
	}

	protected static bool Clickable (string name) {
		return Host.Clickable(Find(name));
	}

	protected static string Sprite (string name) {
		Sprite sprite = Find(name).GetComponent<SpriteRenderer>().sprite;
		return sprite == null ? null : sprite.name;
	}

	protected static string Text (string name) {
		return Find(name).GetComponent<TextMesh>().text;
	}

	/// <summary>The sprites of the six face parts named prefix + part.</summary>
	protected static string[] Face (string prefix) {
		return parts.Select(part => Sprite(prefix + part)).ToArray();
	}
}
