/*
 * Shows one jersey sprite chosen by a saved index and by today's date. Awake reads the saved edit
 * string and the stored slot count. Start parses the index and replaces the slot count by date: 5
 * across an eleven-day window, 8 on a single day and 10 otherwise. It also resets any index above
 * that count to zero. Update repeats the date test every frame to pick the sprite array, and
 * OnDestroy or the semicolon key saves the slot count.
 */
using UnityEngine;

public class JerseyList : MonoBehaviour 
{
	private int jerseyIndex;
	private string[] savedName;
	private string nomorIndex;
	private string aksesoris;
	public int listJerseyNumber = 1;
	public int jerseySlot = 5;

	public GameObject jersey;
	public Sprite[] jerseyPack;
	public Sprite[] lebaranPack;
	public Sprite[] agustusanPack;
	
	private SpriteRenderer jerseyRenderer;
	void Awake()
	{
		// Field 5 of this '$'-separated string holds the jersey index; with fewer than six fields
		// Start keeps the current one.
		savedName = PlayerPrefs.GetString ("PlayerCharEditTemp").Split('$');
		jerseyRenderer = jersey.GetComponent<SpriteRenderer>();
		// PlayerPrefs.GetInt returns 0 for a missing key, which Start turns into 5.
		jerseySlot = PlayerPrefs.GetInt ("PlayerJerseyListSlot");
		
	}
	
	void Start () 
	{
		if(jerseySlot == 0)
		{
			jerseySlot = 5;
		}

		if(savedName != null && savedName.Length > 5)
		{	
			nomorIndex = savedName[5];
			// A non-numeric field makes TryParse set jerseyIndex to 0, so the first jersey is
			// shown.
			int.TryParse(nomorIndex, out jerseyIndex);
			
			Debug.Log("index jersey= " + jerseyIndex);
			listJerseyNumber = jerseyIndex;
		}

		
		// InvariantCulture keeps the slash literal, so the string matches the case labels under
		// any device locale; DateTime.Now gives local time.
		switch (System.DateTime.Now.ToString("dd/MM", System.Globalization.CultureInfo.InvariantCulture))
		{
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
			jerseySlot = 5;
			if (listJerseyNumber > jerseySlot)
			{
				listJerseyNumber = 0;
			}
			break;
		case "17/08":
			jerseySlot = 8;
			if (listJerseyNumber > jerseySlot)
			{
				listJerseyNumber = 0;
			}
			break;	
		default:
			jerseySlot = 10;
			// For example, a saved index of 12 on an ordinary day exceeds 10 and becomes 0.
			if (listJerseyNumber > jerseySlot)
			{
				listJerseyNumber = 0;
			}
			break;
		}
	}
	
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.P))
		{
			Debug.Log(jerseySlot);
			Debug.Log("PlayerPerfs Jersey Slot: " + PlayerPrefs.GetInt("PlayerJerseyListSlot"));
		}
		if (Input.GetKeyDown(KeyCode.Semicolon))
		{
			PlayerPrefs.SetInt("PlayerJerseyListSlot",jerseySlot);
		}
		switch (System.DateTime.Now.ToString("dd/MM", System.Globalization.CultureInfo.InvariantCulture))
		{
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
			jerseyRenderer.sprite = lebaranPack[listJerseyNumber];
			break;
		case "17/08":
			jerseyRenderer.sprite = agustusanPack[listJerseyNumber];
			break;	
		default:
			jerseyRenderer.sprite = jerseyPack[listJerseyNumber];
			break;
		}
	}

	void OnDestroy()
	{
		PlayerPrefs.SetInt("PlayerJerseyListSlot",jerseySlot);

	}
}
