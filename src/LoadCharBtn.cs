/*
 * Acts as the load button for the slot carousel. It hides itself and its collider when the slot
 * selected in ListCharBox is marked 0 in preferences, and it shows itself when the slot is marked
 * 1. On release it copies that slot's stored character string into an edit buffer and records the
 * slot number. It then opens the edit scene unless the copied string equals a fixed literal.
 */
using UnityEngine;

public class LoadCharBtn : MonoBehaviour {

	ListCharBox listCharBoxScript;
	public GameObject ListCharBoxObject;

	bool isLoading;

	public Texture2D[] loadingTex;

	int slotSatu;
	int slotDua;
	int slotTiga;

	public AudioClip buttonClick;

	void Awake(){
		listCharBoxScript = ListCharBoxObject.GetComponent<ListCharBox>();
	}
	
	void Start () {
		// inisialisasi --> save slot yang kosong buat diedit
		PlayerPrefs.SetInt("PlayerSlotEditTemp", 0);
	}
	
	/// <summary>
	/// Only slot values 0 and 1 are handled; any other value keeps the previous visibility. The
	/// values used here are the ones LateUpdate read on the prior frame.
	/// </summary>
	void Update () {
		if(listCharBoxScript.box1Choosen){
			switch(slotSatu){
			case 0:
				renderer.enabled = false;
				collider2D.enabled = false;
				break;
			case 1: 
				renderer.enabled = true;
				collider2D.enabled = true;
				break;
			}
		}
		
		if(listCharBoxScript.box2Choosen){
			switch(slotDua){
			case 0:
				renderer.enabled = false;
				collider2D.enabled = false;
				break;
			case 1: 
				renderer.enabled = true;
				collider2D.enabled = true;
				break;
			}
		}
		
		if(listCharBoxScript.box3Choosen){
			switch(slotTiga){
			case 0:
				renderer.enabled = false;
				collider2D.enabled = false;
				break;
			case 1: 
				renderer.enabled = true;
				collider2D.enabled = true;
				break;
			}
		}
	}

	//Update kedua
	void LateUpdate(){
		// Missing keys read as 0, so a slot with no stored flag keeps the button hidden.
		slotSatu = PlayerPrefs.GetInt("SlotSatuIsi");
		slotDua = PlayerPrefs.GetInt("SlotDuaIsi");
		slotTiga = PlayerPrefs.GetInt("SlotTigaIsi");
	}
	
	
	void OnMouseDown () {
		audio.PlayOneShot(buttonClick);
	}
	
	void OnMouseUp () {
		// Only the first raised flag is used; ListCharBox raises exactly one flag for each
		// listBoxNumber from 1 to 3.
		if(listCharBoxScript.box1Choosen){
			//Load dan simpan karakter di slot satu
			PlayerPrefs.SetString("PlayerCharEditTemp", PlayerPrefs.GetString("Player1CharTemp"));
			// simpan slot yang diload
			PlayerPrefs.SetInt("PlayerSlotEditTemp", 1);
			
			Debug.Log("Berhasil load dari slot 1");
			Debug.Log(PlayerPrefs.GetString("PlayerCharEditTemp"));
			
			// On a match the scene stays and only logs, even though the edit buffer and the slot
			// number have already been overwritten for this slot.
			if(PlayerPrefs.GetString("PlayerCharEditTemp") == "0$00000$0$0"){
				Debug.Log("raiso diedit cuk!!");
			}
			else{
				isLoading = true;
				Application.LoadLevel("Edit Scene");
			}
		}
		else if(listCharBoxScript.box2Choosen){
			PlayerPrefs.SetString("PlayerCharEditTemp", PlayerPrefs.GetString("Player2CharTemp"));
			//Load dan simpan karakter di slot dua
			// simpan slot yang diload
			PlayerPrefs.SetInt("PlayerSlotEditTemp", 2);
			
			Debug.Log("Berhasil load dari slot 2");
			Debug.Log(PlayerPrefs.GetString("PlayerCharEditTemp"));
			
			if(PlayerPrefs.GetString("PlayerCharEditTemp") == "0$00000$0$0"){
				Debug.Log("raiso diedit cuk!!");
			}
			else{
				isLoading = true;
				Application.LoadLevel("Edit Scene");
			}
		}
		else if(listCharBoxScript.box3Choosen){
			PlayerPrefs.SetString("PlayerCharEditTemp", PlayerPrefs.GetString("Player3CharTemp"));
			//Load dan simpan karakter di slot tiga
			// simpan slot yang diload
			PlayerPrefs.SetInt("PlayerSlotEditTemp", 3);
			
			Debug.Log("Berhasil load dari slot 3");
			Debug.Log(PlayerPrefs.GetString("PlayerCharEditTemp"));
			
			if(PlayerPrefs.GetString("PlayerCharEditTemp") == "0$00000$0$0"){
				Debug.Log("raiso diedit cuk!!");
			}
			else{
				isLoading = true;
				Application.LoadLevel("Edit Scene");
			}
		}
	}

	void OnGUI(){
		if(isLoading){
		}
	}
}
