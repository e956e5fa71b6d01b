/*
 * Validates the name typed into the text input when its Button is released. A valid name is stored
 * with the age and origin from InputGUI as one dollar-separated preference, the gender choice is
 * logged, and the matching result scene is loaded. Each failure shows a short message and plays an
 * error sound through ExceptionGUIShow.
 */
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;

public class ResultSceneBtn : MonoBehaviour {

	Button button;
	string sceneName;

	int gender;

	string playerAsal;
	string playerUmur;

	AnalyticManager analytic;

	public AudioClip buttonClick;
	public AudioClip errorSound;

	string exceptionText;
	public GameObject exceptionTextObject;
	TextMesh exceptionTextMesh;
	
	public GameObject InputText;
	public GameObject inputGUIObj;
	InputGUI inputGUI; 

	tk2dUITextInput inputTextScript;

	FlurryAgent _FlurryAgent = null;
	
	void Awake(){
		button = GetComponent<Button>();

		exceptionTextMesh = exceptionTextObject.GetComponent<TextMesh>();

		inputTextScript = InputText.GetComponent<tk2dUITextInput>();
		inputGUI = inputGUIObj.GetComponent<InputGUI>();

		analytic = GameObject.Find("AnalyticManager").GetComponent<AnalyticManager>();
	}
	
	void Start () {
		//mengilangkan exception text diawal
		exceptionTextObject.renderer.enabled = false;

		//pake flurry analytics
		_FlurryAgent = new FlurryAgent();
		_FlurryAgent.onStartSession("YOUR_FLURRY_API_KEY");
	}

	void Update () {
		// Re-read every frame so that OnButtonUp sees the latest stored gender rather than a value
		// fixed at start.
		gender = PlayerPrefs.GetInt("Player Gender");
		if(Input.GetKeyDown(KeyCode.M)){
			Debug.Log(inputTextScript.Text.ToString());
		}
	}
	
	void OnEnable(){
		button.OnButtonDown += OnButtonDown;
		button.OnButtonUp += OnButtonUp;
	}

	void OnDisable(){
		button.OnButtonDown -= OnButtonDown;
		button.OnButtonUp -= OnButtonUp;
	}
	
	void OnButtonDown(){
		audio.PlayOneShot(buttonClick);
	}

	void OnGUI(){
	
	}

	/// <summary>
	/// Shows exceptionText for 0.8 seconds; the caller must set the message before starting this
	/// coroutine.
	/// </summary>
	IEnumerator ExceptionGUIShow(){
		audio.PlayOneShot(errorSound);
		exceptionTextObject.renderer.enabled = true;
		exceptionTextMesh.text = exceptionText;
		yield return new WaitForSeconds(0.8f);
		exceptionTextObject.renderer.enabled = false;
	}

	void OnButtonUp(){
	
		if(inputTextScript.Text == string.Empty){
			exceptionText = "Nama belum diisi cuy!";
			StartCoroutine(ExceptionGUIShow());
		}
		else if(Regex.IsMatch(inputTextScript.Text, "^[a-zA-Z ]+$") && inputTextScript.Text.Length <= 20){
			PlayerPrefs.SetString("TempName", inputTextScript.Text + "$" + inputGUI.Umur +"$"+ inputGUI.Muasal );
			
			switch(gender){
			case 1:
				sceneName = "Result Cowok";
				//Analytics
				analytic.LogEvent("Input Scene", "Pilihan Gender", "Cowok", 1);

				Application.LoadLevel(sceneName);
				break;
			case 2:
				sceneName = "Result Cewek";
				//Analytics
				analytic.LogEvent("Input Scene", "Pilihan Gender", "Cewek", 1);

				Application.LoadLevel(sceneName);
				break;
			// Gender 0, as set by GenderBtn on wake, or any other value outside 1 and 2 blocks
			// loading.
			default:
				Debug.Log("ga bisa generate");
				exceptionText = "Gendernya isi sob";
				StartCoroutine(ExceptionGUIShow());
				break;
			}
		}	
		//validasi field huruf
		else{
			exceptionText = "Jangan 4l@y yaa";
			StartCoroutine(ExceptionGUIShow());
		}
	}	
}
