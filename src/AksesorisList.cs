/*
 * Shows one accessory sprite and places it by the sprite's name. Awake splits a '$'-separated
 * saved string. Start takes that string's fifth field as the starting sprite index and sets a slot
 * count from today's day and month. Each frame, Update moves the object and assigns the sprite.
 * The slot count goes to PlayerPrefs on a key press and on destroy.
 */
using UnityEngine;

public class AksesorisList : MonoBehaviour
{
	public int aksesListNumber;
	int aksesIndex;

	string[] savedName;
	string nomorIndex;

	public int aksesSlot = 16;

	public GameObject aksesoris;
	public Sprite[] aksesorisPack;
	SpriteRenderer aksesRenderer;

	Vector3 aksesorisPos = new Vector3 (0, 0, 0);


	void Awake ()
	{
		savedName = PlayerPrefs.GetString ("PlayerCharEditTemp").Split ('$');
		aksesRenderer = aksesoris.GetComponent<SpriteRenderer> ();
	}

	// Use this for initialization
	void Start ()
	{	
		if(aksesSlot == 0)
		{
			aksesSlot = 16;
		}
	
		// Needs at least five fields; with fewer, the index stays 0 and the base position stays at
		// the origin.
		if (savedName != null && savedName.Length > 4) {
			nomorIndex = savedName [4];
			// A non-numeric field makes TryParse leave aksesIndex at 0, so the first sprite is
			// shown.
			int.TryParse (nomorIndex, out aksesIndex);
			Debug.Log ("index akses= " + aksesIndex);
			aksesorisPos = aksesoris.transform.position;
			aksesListNumber = aksesIndex;
		}

		// The invariant day and month override any earlier value: most days give 16, an eleven-day
		// span gives 18 and one day gives 20.
		switch(System.DateTime.Now.ToString("dd/MM", System.Globalization.CultureInfo.InvariantCulture))
		{
		default:
			aksesSlot = 16;
			break;
		
		case "26/07":
		case "27/07":
		case "28/07":
		case "29/07":
		case "30/07":
		case "31/07":
		case "01/08":
		case "02/08":
		case "03/08":
		case "04/08":
		case "05/08":
				aksesSlot = 18;
			break;
		
		case "17/08":
			aksesSlot = 20;
			break;
		}
	}

	// Update is called once per frame
	void Update ()
	{
		
		if(Input.GetKeyDown(KeyCode.O))
		{
			Debug.Log(aksesSlot);
			Debug.Log("PlayerPerfs Akses Slot: " + PlayerPrefs.GetInt("PlayerAksesListSlot"));
		}


		// aksesListNumber must be a valid index into aksesorisPack; a null entry gets the same
		// height as eye items.
		if (aksesorisPack [aksesListNumber] == null) {
			aksesorisPos.y =	0.9f;
			aksesorisPos.z	=	-1.4f;
		} else {




		// Checks run in order and the first name match wins; a name matching none keeps the
		// previous position, since aksesorisPos persists between frames.
		if (aksesorisPack [aksesListNumber].name.Contains ("eye")) {
			aksesorisPos.y =	0.9f;
			aksesorisPos.z	=	-1.4f   ;
		} 

		else if (aksesorisPack [aksesListNumber].name.Contains ("hat")) {
			aksesorisPos.y = 2.35f;
			aksesorisPos.z	=	-1.4f   ;
		} 

		else if (aksesorisPack [aksesListNumber].name.Contains ("glasses")) {
			aksesorisPos.y = .9f;
			aksesorisPos.z	=	-1.4f   ;
		} 

		else if (aksesorisPack [aksesListNumber].name.Contains ("nose")) {
			aksesorisPos.y = .6f;
			aksesorisPos.z	=	-1.4f   ;
		} 

		else if (aksesorisPack [aksesListNumber].name.Contains ("mustache")) {
			aksesorisPos.y =	0.3f;
			aksesorisPos.z	=	-1.4f   ;
		} 

		else if (aksesorisPack [aksesListNumber].name.Contains ("peci")) {
			aksesorisPos.y =	2.35f;
			aksesorisPos.z	=	-1.4f   ;
		} 

		else if (aksesorisPack [aksesListNumber].name.Contains ("syal")) {
			aksesorisPos.y =	-1f;
			aksesorisPos.z	=	-1.3f   ;
		}
		
		}

		// Only y and z are ever changed, so x keeps the value taken in Start.
		aksesoris.transform.position = aksesorisPos;
		aksesRenderer.sprite        = aksesorisPack[aksesListNumber];


		if(Input.GetKeyDown(KeyCode.Semicolon))
		{
			PlayerPrefs.SetInt("PlayerAksesListSlot", aksesSlot);
		}
	}



	void OnDestroy()
	{
		PlayerPrefs.SetInt("PlayerAksesListSlot", aksesSlot);
	}
	
}
