/*
 * Plays a click sound when its Button is pressed. On release it asks the TransitionEffect instance
 * to fade out, waits half a second and loads sceneName.
 */
using UnityEngine;
using System.Collections;

public class MoveSceneBtn : MonoBehaviour {

	public AudioClip buttonClick;
		
	Button button;

	public string sceneName;

	void Awake(){
		button = GetComponent<Button>();
	}

	/// <summary>
	/// Subscribes here, after Awake has fetched button, and unsubscribes in OnDisable so a disabled
	/// object gets no events.
	/// </summary>
	void OnEnable(){
		button.OnButtonDown += OnButtonDown;
		button.OnButtonUp += OnButtonUp;
	}

	void Start () {

	}

	void Update () {

	}

	void OnDisable(){
		button.OnButtonDown -= OnButtonDown;
		button.OnButtonUp -= OnButtonUp;
	}

	void OnButtonDown(){
		audio.PlayOneShot(buttonClick);
	}
	
	IEnumerator FadingOut(){
		TransitionEffect.Instance.SendMessage("FadeOut");
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(sceneName);
	}
	
	void OnButtonUp(){
		StartCoroutine(FadingOut());
	}
	
}
