/*
 * When the sibling Button is released, loads the result scene that matches the gender stored in
 * PlayerPrefs, subscribing on enable and unsubscribing on disable.
 */
using UnityEngine;

public class BackFromSaveScene : MonoBehaviour {

	private Button button;
	private string sceneName;

	private int gender;

	void Awake(){
		button = GetComponent<Button>();
	}

	void OnEnable(){
		button.OnButtonDown += OnButtonDown;
		button.OnButtonUp += OnButtonUp;
	}
	
	// Use this for initialization
	void Start () {
		// GetInt gives 0 when the key is absent, which falls to the default case and so loads
		// "Result Cowok".
		gender = PlayerPrefs.GetInt ("Player Gender");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnDisable(){
		button.OnButtonDown -= OnButtonDown;
		button.OnButtonUp -= OnButtonUp;
	}

	void OnButtonDown(){

	}

	void OnButtonUp(){
		switch (gender) {
		case 1:
			sceneName = "Result Cowok";
			break;
		case 2:
			sceneName = "Result Cewek";
			break;
		default:
			sceneName = "Result Cowok";
			break;
		}

		Debug.Log (gender);
		Application.LoadLevel( sceneName );
	}
}
