/*
 * Arranges three save-slot boxes as a carousel. listBoxNumber picks which box sits at the center
 * in white, while the other two sit gray to the sides. The matching boxNChoosen flag is raised for
 * LoadCharBtn to read.
 */
using UnityEngine;

public class ListCharBox : MonoBehaviour {

	public bool box1Choosen;
	public bool box2Choosen;
	public bool box3Choosen;

	/// <summary>
	/// Center spot for the chosen box; the two side spots mirror each other in x and share the same
	/// y and z.
	/// </summary>
	Vector3 boxTengah = new Vector3(0f, 0f, -1f);
	Vector3 boxKanan = new Vector3(2f, -0.3f, -0.3f);
	Vector3 boxKiri = new Vector3(-2f, -0.3f, -0.3f);


	// berubah sesuai load number
	public int listBoxNumber = 1;

	/// <summary>
	/// All three entries must be set in the inspector before Awake, which takes the first child
	/// SpriteRenderer of each.
	/// </summary>
	public GameObject[] listBoxObject = new GameObject[3];
	public SpriteRenderer[] listBoxRenderer = new SpriteRenderer[3];
	
	void Awake () {
		listBoxRenderer[0] = listBoxObject[0].GetComponentInChildren<SpriteRenderer>();
		listBoxRenderer[1] = listBoxObject[1].GetComponentInChildren<SpriteRenderer>();
		listBoxRenderer[2] = listBoxObject[2].GetComponentInChildren<SpriteRenderer>();
	}
	
	void Start () {

	}

	void Update () {
		// Reapplied every frame. Value 1 centers box 0, 2 centers box 2, and 3 centers box 1. The
		// flag that is raised follows listBoxNumber, not the index of the centered box. Any other
		// value leaves positions, colors and flags as they were.
		switch(listBoxNumber){ 
		case 1: 
			listBoxRenderer[0].renderer.material.color = Color.white;
			listBoxObject[0].transform.position = boxTengah;

			listBoxRenderer[1].renderer.material.color = Color.gray;
			listBoxObject[1].transform.position = boxKanan;

			listBoxRenderer[2].renderer.material.color = Color.gray;
			listBoxObject[2].transform.position = boxKiri;

			box1Choosen = true;
			box2Choosen = false;
			box3Choosen = false;
			break;
			
		case 2:
			listBoxRenderer[0].renderer.material.color = Color.gray;
			listBoxObject[0].transform.position = boxKanan;

			listBoxRenderer[1].renderer.material.color = Color.gray;
			listBoxObject[1].transform.position = boxKiri;

			listBoxRenderer[2].renderer.material.color = Color.white;
			listBoxObject[2].transform.position = boxTengah;
			
			box1Choosen = false;
			box2Choosen = true;
			box3Choosen = false;
			
			break;
			
		case 3: 
			listBoxRenderer[0].renderer.material.color = Color.gray;
			listBoxObject[0].transform.position = boxKiri;

			listBoxRenderer[1].renderer.material.color = Color.white;
			listBoxObject[1].transform.position = boxTengah;

			listBoxRenderer[2].renderer.material.color = Color.gray;
			listBoxObject[2].transform.position = boxKanan;
			
			box1Choosen = false;
			box2Choosen = false;
			box3Choosen = true;

			break;
		}
	}
}
