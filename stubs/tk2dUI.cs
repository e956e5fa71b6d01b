// Stand-in for the 2D Toolkit UI plug-in's drop-down menu and text input: the chosen item and the
// typed text, set by the console player (or a test) as a player would.
using UnityEngine;

public class tk2dUIDropDownMenu : MonoBehaviour {
	public int Index { get; set; }
}

public class tk2dUITextInput : MonoBehaviour {
	public string Text { get; set; } = "";
}
