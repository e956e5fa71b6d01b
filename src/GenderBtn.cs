/*
 * Lets two buttons pick a player gender, stored in preferences as 1 or 2 after being reset to 0
 * when the scene wakes. A release only raises a shared static flag. The next Update on either
 * instance consumes the flag, swaps both sprites through the tagged renderers and writes the
 * preference.
 */
using UnityEngine;

public class GenderBtn : MonoBehaviour {

	// sprite untuk gambar pilih gender
	public Sprite btnspriteco;
	public Sprite btnspriteChoosenco;
	public Sprite btnspritece;
	public Sprite btnspriteChoosence;

	public AudioClip buttonClick;
	// bool untuk milih gender
	public bool cowoBtn;
	public bool ceweBtn;
	
	/// <summary>
	/// Static so that a click on one button is seen by both instances; whichever Update runs first
	/// handles the flag and clears it.
	/// </summary>
	static bool cowoisChoosen;
	static bool ceweisChoosen;
	

	SpriteRenderer cowokbtn;
	SpriteRenderer cewekbtn;
	


	void Awake(){
		PlayerPrefs.SetInt("Player Gender", 0);
		
		cowokbtn = GameObject.FindGameObjectWithTag("CowoBtn").GetComponent<SpriteRenderer>();
		cewekbtn = GameObject.FindGameObjectWithTag("CeweBtn").GetComponent<SpriteRenderer>();
	}
	
	void Start () {
		cowokbtn.sprite = btnspriteco;
		cewekbtn.sprite = btnspritece;
	}
	
	void Update () {
		if(cowoisChoosen){
			ceweisChoosen = false;
			cowokbtn.sprite = btnspriteChoosenco;
			cewekbtn.sprite = btnspritece;

			PlayerPrefs.SetInt("Player Gender", 1);
			cowoisChoosen = false;
		}
		else if(ceweisChoosen){
			cowoisChoosen = false;
			cowokbtn.sprite = btnspriteco;
			cewekbtn.sprite = btnspriteChoosence;

			PlayerPrefs.SetInt("Player Gender", 2);
			ceweisChoosen = false;
		}
	}

	void OnMouseDown () {
		audio.PlayOneShot(buttonClick);
	}

	
	void OnMouseUp () {
		if(cowoBtn){
			cowoisChoosen = true;
		}
		else if(ceweBtn){
			ceweisChoosen = true;
		}
	}
}
