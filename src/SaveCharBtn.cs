/*
 * A save button: on its first release it stores the pending character in the chosen list slot,
 * swaps its sprite and reveals the edit button. A second release makes Update load the input
 * scene.
 */
using UnityEngine;

public class SaveCharBtn : MonoBehaviour
{
	Button button;
	ListCharBox listCharBoxScript;
	public GameObject ListCharBoxObject;
	public GameObject editBtn;
	SpriteRenderer editBtnRenderer;
	BoxCollider2D editBtnCollider;

	public AudioClip buttonClick;

	SpriteRenderer lagiRenderer;

	int btnindex = 0;
	public Sprite lagiBtn;
	bool isSaved;

	int gender;
	string nama;

	void Awake ()
	{	
		listCharBoxScript = ListCharBoxObject.GetComponent<ListCharBox> ();
		editBtnRenderer = editBtn.GetComponent<SpriteRenderer> ();
		editBtnCollider = editBtn.GetComponent<BoxCollider2D> ();
	}

	void OnDisable ()
	{
	}

	// Use this for initialization
	void Start ()
	{
		// Gender and name are read once here, so values changed after Start are not what gets
		// saved.
		gender = PlayerPrefs.GetInt ("Player Gender");
		nama = PlayerPrefs.GetString ("TempName");
		isSaved = false;
		lagiRenderer = GetComponent<SpriteRenderer> ();
		editBtnRenderer.enabled = false;
		editBtnCollider.enabled = false;
	}

	// Update is called once per frame
	void Update ()
	{	
		// btnindex counts releases, so the scene loads on the frame after the second click.
		if(btnindex >= 2)
		{
			Application.LoadLevel("Input Scene");
			btnindex = 0;
		}
	}




	void OnMouseDown()
	{
		audio.PlayOneShot (buttonClick);
	}


	void OnMouseUp()
	{
		btnindex ++;

		if (!isSaved) {
			
			// Slots are tested in order 1, 2, 3 and only the first chosen one is written; for
			// example, gender 1 with name A stores "1$A$0$0".
			if (listCharBoxScript.box1Choosen) {
				PlayerPrefs.SetInt ("SlotSatuIsi", 1);
				PlayerPrefs.SetString ("Player1CharTemp", gender.ToString () + "$" + nama + "$0$0");
				Debug.Log ("Berhasil save ke slot 1");
				Debug.Log (PlayerPrefs.GetString ("Player1CharTemp"));
			} else if (listCharBoxScript.box2Choosen) {
				PlayerPrefs.SetInt ("SlotDuaIsi", 1);
				PlayerPrefs.SetString ("Player2CharTemp", gender.ToString () + "$" + nama + "$0$0");
				Debug.Log ("Berhasil save ke slot 2");
				Debug.Log (PlayerPrefs.GetString ("Player2CharTemp"));
			} else if (listCharBoxScript.box3Choosen) {
				PlayerPrefs.SetInt ("SlotTigaIsi", 1);
				PlayerPrefs.SetString ("Player3CharTemp", gender.ToString () + "$" + nama + "$0$0");
				Debug.Log ("Berhasil save ke slot 3");
				Debug.Log (PlayerPrefs.GetString ("Player3CharTemp"));
			}


			// Set even when no box is chosen, so later clicks only count toward the scene change.
			isSaved = true;
			lagiRenderer.sprite = lagiBtn;
			editBtnRenderer.enabled = true;
			editBtnCollider.enabled = true;
		}
	}
}
