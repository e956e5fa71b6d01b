/*
 * Handles the Escape key: on the title scene it quits the application, and elsewhere it loads
 * backScene, which in the save scene is picked from the gender read once at Start.
 */
using UnityEngine;

public class ExitHard : MonoBehaviour {

	Button button;
	int gender;
	public string currentScene;
	public string backScene;
	
	void Start () {
		gender = PlayerPrefs.GetInt("Player Gender");
		
	}
	
	void Update () {
		if(currentScene == "Save Scene"){
			switch(gender){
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
		}
		
		if (Input.GetKeyDown(KeyCode.Escape)){
			if(currentScene == "Title Scene"){
				Application.Quit();
			}
			else{
				Application.LoadLevel(backScene);
			}
		}
	}
}
