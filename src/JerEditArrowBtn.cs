/*
 * Steps the jersey index on a JerseyList left or right when an arrow is released, applies the step
 * in the next Update and keeps the index wrapped within 0 to jerseySlot inclusive.
 */
using UnityEngine;

public class JerEditArrowBtn : MonoBehaviour {

	public bool isRightArrow;
	bool rightArrowChoosen;
	
	public bool isLeftArrow;
	bool leftArrowChoosen;

	JerseyList jerseyListScript;
	public GameObject jerseyEditObject;
	
	public AudioClip buttonClick;
	
	
	
	void Awake(){
		jerseyListScript = jerseyEditObject.GetComponent<JerseyList>();
	}
	
	void Start () {
	}
	
	void Update () {
		if(rightArrowChoosen){
			jerseyListScript.listJerseyNumber++;
			rightArrowChoosen = false;
		}
		
		else if(leftArrowChoosen){
			jerseyListScript.listJerseyNumber--;
			leftArrowChoosen = false;
		}

		// Wraps at both ends: with jerseySlot 5, pressing right at 5 gives 6, which resets to 0;
		// pressing left at 0 gives -1, which jumps to 5.
		if(jerseyListScript.listJerseyNumber < 0){
			jerseyListScript.listJerseyNumber = jerseyListScript.jerseySlot;
		}
		else if(jerseyListScript.listJerseyNumber > jerseyListScript.jerseySlot){
			jerseyListScript.listJerseyNumber = 0;
		}
	}
	
	void OnMouseDown () {
		audio.PlayOneShot(buttonClick);
	}

	
	void OnMouseUp () {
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
