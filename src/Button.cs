/*
 * Tints its material gray on press and white on release, then raises OnButtonDown or OnButtonUp
 * for scripts that subscribed, such as BackFromSaveScene and Exit.
 */
using UnityEngine;

public class Button : MonoBehaviour {
	
	public delegate void ButtonDownAction();
	public event ButtonDownAction OnButtonDown;

	public delegate void ButtonUpAction();
	public event ButtonUpAction OnButtonUp;

	private Color warna;
	private Animator anim;

	void Awake () {
		

	}

	void Start () {
		warna = renderer.material.color;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		warna = Color.gray;
		renderer.material.color = warna;
		// The null check skips the call when nothing has subscribed.
		if (OnButtonDown != null)
			OnButtonDown ();
	}

	void OnMouseUp(){

		warna = Color.white;
		renderer.material.color = warna;

		if (OnButtonUp != null)
			OnButtonUp ();
	}
}
