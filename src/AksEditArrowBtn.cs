/*
 * Arrow button that steps the accessory index of an AksesorisList on another object and keeps it
 * within 0..aksesSlot inclusive; a release only sets a flag, and the next Update applies the step
 * and clears it.
 */
using UnityEngine;

public class AksEditArrowBtn : MonoBehaviour {
	public bool isRightArrow;
	
	bool rightArrowChoosen;
	
	public bool isLeftArrow;
	
	bool leftArrowChoosen;
	
	public AudioClip buttonClick;
	
	AksesorisList aksesListScript;
	public GameObject aksesListObject;
	
	void Awake(){
		aksesListScript = aksesListObject.GetComponent<AksesorisList>();
	}
	
	void Start () {
		
	}
	
	void Update () {
		if(rightArrowChoosen){
			aksesListScript.aksesListNumber += 1;
			rightArrowChoosen = false;
		}
		else if(leftArrowChoosen){
			aksesListScript.aksesListNumber -= 1;
			leftArrowChoosen = false;
		}
		// The wrap check runs every frame, so an index set from elsewhere is pulled back too: with
		// aksesSlot 4, 5 becomes 0 and -1 becomes 4.
		if(aksesListScript.aksesListNumber < 0){
			aksesListScript.aksesListNumber = aksesListScript.aksesSlot;
		}
		else if(aksesListScript.aksesListNumber > aksesListScript.aksesSlot){
			aksesListScript.aksesListNumber = 0;
		}	
	}
	
	void OnMouseDown(){
		audio.PlayOneShot(buttonClick);
	}
	
	void OnMouseUp(){
		if(isRightArrow){
			rightArrowChoosen = true;
			leftArrowChoosen = false;
		}
		else if(isLeftArrow){
			leftArrowChoosen = true;
			rightArrowChoosen = false;
		}
	}
}
