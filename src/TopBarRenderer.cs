using UnityEngine;

public class TopBarRenderer : MonoBehaviour 
{
	private int gender;
	private string[] savedName;

	public Sprite[] topBarSprite;
	
	private SpriteRenderer topRenderer;

	public GameObject topBarObject;
	void Awake()
	{
		savedName = PlayerPrefs.GetString ("PlayerCharEditTemp").Split('$');
		gender = PlayerPrefs.GetInt ("Player Gender");
		topRenderer = topBarObject.GetComponent<SpriteRenderer>();
	}
	
	void Start () 
	{

		// Field 0 of PlayerCharEditTemp replaces the "Player Gender" value; a non-numeric field,
		// as on a first run, keeps it.
		int savedGender;
		if (int.TryParse (savedName[0], out savedGender))
			gender = savedGender;

		// Values other than 1 or 2 leave the current sprite.
		switch(gender)
		{
		case 1:
			topRenderer.sprite = topBarSprite[0];
			break;
		case 2:
			topRenderer.sprite = topBarSprite[1];
			break;
		}
	}
	
	
	void Update () 
	{
		
	}
}
