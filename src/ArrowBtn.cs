/*
 * Arrow button that cycles the character-box index of a ListCharBox on another object through 1, 2
 * and 3; a release only sets a flag, and the next Update applies the step, clears the flag and
 * wraps the index.
 */
using UnityEngine;

public class ArrowBtn : MonoBehaviour {
	public bool isRightArrow;
	
	bool rightArrowChoosen;
	
	public bool isLeftArrow;
	
	bool leftArrowChoosen;
	
	public AudioClip buttonClick;
	
	ListCharBox listCharBoxScript;
	
	public GameObject ListCharBoxObject;
	
	void Awake(){
		listCharBoxScript = ListCharBoxObject.GetComponent<ListCharBox>();
	}
	
	void Start () {
		
	}
	
	void Update () {
		if(rightArrowChoosen){
			listCharBoxScript.listBoxNumber += 1;
			rightArrowChoosen = false;
		}
		else if(leftArrowChoosen){
			listCharBoxScript.listBoxNumber -= 1;
			leftArrowChoosen = false;
		}
		// Wraps past either end, so 0 becomes 3 and 4 becomes 1.
		if(listCharBoxScript.listBoxNumber < 1){
			listCharBoxScript.listBoxNumber = 3;
		}
		else if(listCharBoxScript.listBoxNumber > 3){
			listCharBoxScript.listBoxNumber = 1;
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
