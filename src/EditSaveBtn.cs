/*
 * Save button of the character edit scene: Awake splits the temp record from PlayerPrefs on '$',
 * and Start puts its accessory and jersey indices into the two list scripts. On release it writes
 * the current picks back to the temp key and to the chosen slot's key, and the next Update loads
 * sceneName.
 */
using UnityEngine;

public class EditSaveBtn : MonoBehaviour {
	
	int slotChoosen;
	
	string[] savedName;
	
	bool isLoading;
	public Texture2D[] loadingTex;
	
	int gender;
	string nama;
	string namaSave;
	
	public AudioClip buttonClick;
	
	bool saved;
	
	public string sceneName;
	string jerseyNomor;
	string aksesNomor;
	int jerseyNumber;
	int aksesNumber;
	
	AksesorisList aksesListScript;
	public GameObject aksesListObject;
	JerseyList jerseyListScript;
	public GameObject jerseyEditObject;
	FlurryAgent _FlurryAgent;

	void Awake () {
		// Fields are gender, three name parts, accessory and jersey; a missing key gives an empty
		// string and so a one-element array.
		savedName = PlayerPrefs.GetString("PlayerCharEditTemp").Split('$');
		Debug.Log(savedName);
		jerseyListScript = jerseyEditObject.GetComponent<JerseyList>();
		aksesListScript = aksesListObject.GetComponent<AksesorisList>();
		slotChoosen = PlayerPrefs.GetInt("PlayerSlotEditTemp");
	}
	
	void Start () {
		// The Flurry session is opened, logs one event and is closed at once; clearing the field
		// keeps OnApplicationQuit from ending it again.
		_FlurryAgent = new FlurryAgent();
		_FlurryAgent.onStartSession("YOUR_FLURRY_API_KEY");
		_FlurryAgent.logEvent("User Edited");
		_FlurryAgent.onEndSession();
		_FlurryAgent = null;
		

		// Needs at least six fields; with fewer, gender, name and indices keep their defaults.
		if(savedName != null && savedName.Length > 5){
			gender = int.Parse(savedName[0]);
			nama = savedName[1]+savedName[2]+savedName[3];
			namaSave = savedName[1]+"$"+savedName[2]+"$"+savedName[3];
			aksesNomor = savedName[4];
			jerseyNomor = savedName[5];
			// TryParse leaves 0 on text that is not a number.
			int.TryParse(aksesNomor,out aksesNumber);
			int.TryParse(jerseyNomor,out jerseyNumber);
			aksesListScript.aksesListNumber = aksesNumber;
			jerseyListScript.listJerseyNumber = jerseyNumber;
		}
		else{
			Debug.Log("isi dulu coy");
		}
	}

	void LateUpdate () {
	}
	
	void Update () {
		// saved is cleared after LoadLevel so the load is requested once per save.
		if(saved){
			isLoading = true;
			Application.LoadLevel(sceneName);
			saved = false;
		}
	}
	
	void OnMouseDown(){
		audio.PlayOneShot(buttonClick);
	}
	
	void OnMouseUp(){
		// Each case writes the same record, for example "1$A$B$C$2$0", so a later edit reads it
		// back; a slot other than 1 to 3 saves nothing and stays in the scene.
		switch (slotChoosen){
		case 1:
			PlayerPrefs.SetString("PlayerCharEditTemp", gender.ToString()+"$"+namaSave+"$"+aksesListScript.aksesListNumber.ToString()+"$"+jerseyListScript.listJerseyNumber.ToString());
			PlayerPrefs.SetString("Player1CharTemp",gender.ToString()+"$"+namaSave+"$"+aksesListScript.aksesListNumber.ToString()+"$"+jerseyListScript.listJerseyNumber.ToString());
			PlayerPrefs.Save();
			Debug.Log("berhasil menyimpan"+PlayerPrefs.GetString("PlayerCharEditTemp")+"ke slot: "+slotChoosen);
			saved = true;
			break;
		case 2:
			PlayerPrefs.SetString("PlayerCharEditTemp", gender.ToString()+"$"+namaSave+"$"+aksesListScript.aksesListNumber.ToString()+"$"+jerseyListScript.listJerseyNumber.ToString());
			PlayerPrefs.SetString("Player2CharTemp",gender.ToString()+"$"+namaSave+"$"+aksesListScript.aksesListNumber.ToString()+"$"+jerseyListScript.listJerseyNumber.ToString());
			PlayerPrefs.Save();
			Debug.Log("berhasil menyimpan"+PlayerPrefs.GetString("PlayerCharEditTemp")+"ke slot: "+slotChoosen);
			saved = true;
			break;
		case 3:
			PlayerPrefs.SetString("PlayerCharEditTemp", gender.ToString()+"$"+namaSave+"$"+aksesListScript.aksesListNumber.ToString()+"$"+jerseyListScript.listJerseyNumber.ToString());
			PlayerPrefs.SetString("Player3CharTemp",gender.ToString()+"$"+namaSave+"$"+aksesListScript.aksesListNumber.ToString()+"$"+jerseyListScript.listJerseyNumber.ToString());
			PlayerPrefs.Save();
			Debug.Log("berhasil menyimpan"+PlayerPrefs.GetString("PlayerCharEditTemp")+"ke slot: "+slotChoosen);
			saved = true;
			break;
		}
	}

	void OnApplicationQuit(){ 
		if (_FlurryAgent != null)
			_FlurryAgent.onEndSession();
	} 
	
	void OnGUI(){
		if(isLoading){
		}
	}
}
