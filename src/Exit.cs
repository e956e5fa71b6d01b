/*
 * Quits the app when its sibling Button is released; in the "Save Scene", Escape instead loads the
 * result scene for the stored gender.
 */
using UnityEngine;

public class Exit : MonoBehaviour {

	private Button button;

	private int gender;

	public AudioClip buttonClick;
	public string currentScene;
	public string backScene;

	void Awake () {
		button = GetComponent<Button>();
	}

	void OnEnable () {
		button.OnButtonUp += OnButtonUp;
	}

	void OnDisable () {
		button.OnButtonUp -= OnButtonUp;
	}

	void Start () {
		gender = PlayerPrefs.GetInt ("Player Gender");
	}
	
	void Update () {
		if(currentScene == "Save Scene"){
			// Gender 1 and 2 pick the two result scenes; any other value, including the 0 returned
			// when the key is absent, goes to "Title Scene".
			switch (gender){
			case 1:
				backScene = "Result Cowok";
				break;
			case 2:
				backScene = "Result Cewek";
				break;
			default:
				backScene = "Title Scene";
				break;
			}
			
			if(Input.GetKeyDown(KeyCode.Escape)){
				if(currentScene == "Title"){
					Application.Quit();
				}
				else{
					Application.LoadLevel(backScene);
				}
			}
		}
	}

	void OnMouseDown(){
		audio.PlayOneShot(buttonClick);
	}
	
	void OnButtonUp(){
		Application.Quit();
	}
}
