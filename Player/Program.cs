// The console player: the host's part of the Unity player. It fills the level table, loads the
// first level and turns each typed command into the player's clicks, keys and text, printing what
// the screen shows on `show`. The game's log goes to standard error.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Reads standard input line by line until the host has quit or input runs out, and hands each line
/// to the command dispatcher as a command word plus the rest of the line. Every action goes through
/// Host, which advances game time: a click takes a press frame and a release frame, and a key press
/// takes one frame. The lookups print any missing object or component to standard output and return
/// null, so that command then does nothing.
/// </summary>
static class Program {
	static void Main () {
		Scenes.Register();
		// LoadLevel only marks the level as pending, so the Frame after it is what builds the
		// level, at the end of that frame.
		Application.LoadLevel("Splash Scene");
		Host.Frame();
		string line;
		while (!Host.HasQuit && (line = Console.ReadLine()) != null) {
			Command(line.Trim());
		}
		// When input ends without `quit`, this still sends OnApplicationQuit and saves the prefs.
		if (!Host.HasQuit) {
			Application.Quit();
		}
	}

	static void Command (string line) {
		string[] words = line.Split(' ', 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0]) {
		case "":
			break;
		case "click":
			GameObject target = Find(rest);
			if (target != null) {
				Host.Click(target);
			}
			break;
		case "key":
			KeyCode key;
			// TryParse also accepts numbers, so IsDefined turns away any number that names no
			// KeyCode, such as 5.
			if (Enum.TryParse(rest, out key) && Enum.IsDefined(key)) {
				Host.Press(key);
			}
			else {
				Console.WriteLine("Unknown key: " + rest);
			}
			break;
		case "type":
			string[] nameText = rest.Split(' ', 2);
			tk2dUITextInput input = Find<tk2dUITextInput>(nameText[0]);
			if (input != null) {
				input.Text = nameText.Length > 1 ? nameText[1] : "";
			}
			break;
		case "select":
			// Splitting at the last space lets the name hold spaces: "select Umur 3" picks index 3
			// of the menu named Umur.
			int space = rest.LastIndexOf(' ');
			int index;
			if (space < 0 || !int.TryParse(rest.Substring(space + 1), out index)) {
				Console.WriteLine("Usage: select NAME INDEX");
				break;
			}
			tk2dUIDropDownMenu menu = Find<tk2dUIDropDownMenu>(rest.Substring(0, space));
			if (menu != null) {
				menu.Index = index;
			}
			break;
		case "wait":
			float seconds;
			// The invariant culture makes "0.5" parse the same on every machine, and Run turns it
			// into ceil(15 - 0.001) = 15 frames.
			if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				Host.Run(seconds);
			}
			else {
				Console.WriteLine("Usage: wait SECONDS");
			}
			break;
		case "show":
			Show();
			break;
		case "quit":
			Application.Quit();
			break;
		default:
			Console.WriteLine("Unknown command: " + words[0]);
			break;
		}
	}

	static void Show () {
		Console.WriteLine(Application.loadedLevelName);
		foreach (GameObject go in Host.Objects) {
			List<string> seen = new List<string>();
			SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
			if (sprite != null && sprite.sprite != null) {
				seen.Add(sprite.sprite.name);
			}
			TextMesh text = go.GetComponent<TextMesh>();
			if (text != null) {
				seen.Add("\"" + text.text + "\"");
			}
			if (go.renderer != null && !go.renderer.enabled) {
				seen.Add("hidden");
			}
			if (Host.Clickable(go)) {
				seen.Add("clickable");
			}
			Console.WriteLine("  " + go.name + (seen.Count > 0 ? ": " + string.Join(", ", seen) : ""));
		}
	}

	static GameObject Find (string name) {
		GameObject go = GameObject.Find(name);
		if (go == null) {
			Console.WriteLine("No object named " + name);
		}
		return go;
	}

	static T Find<T> (string name) where T : Component {
		GameObject go = Find(name);
		// Find has already reported a missing object, so only a missing component is reported
		// here.
		T component = go == null ? null : go.GetComponent<T>();
		if (go != null && component == null) {
			Console.WriteLine(name + " has no " + typeof(T).Name);
		}
		return component;
	}
}
