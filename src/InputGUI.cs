/*
 * Turns the two dropdown selections into one-letter codes every frame and offers debug keys that
 * wipe or print saved PlayerPrefs data.
 */
using UnityEngine;

public class InputGUI : MonoBehaviour
{	
	public char Umur;
	public char Muasal;
	
	public GameObject DropDownUmur;
	public GameObject DropDownAsal;
	public GameObject InputText;
	
	tk2dUIDropDownMenu ScriptUmur;
	tk2dUIDropDownMenu ScriptAsal;

	void Awake ()
	{
		ScriptUmur = DropDownUmur.GetComponent<tk2dUIDropDownMenu> ();
		ScriptAsal = DropDownAsal.GetComponent<tk2dUIDropDownMenu> ();
	}

	// Use this for initialization
	void Start ()
	{		
	}
	
	// Update is called once per frame
	void Update ()
	{    
		TabelPembanding (ScriptAsal.Index, ScriptUmur.Index);
		
		if(Input.GetKeyDown(KeyCode.Semicolon))
		{
			// Removes every saved key, including the character slots that SaveCharBtn writes.
			PlayerPrefs.DeleteAll();
			Debug.Log("playerprefs deleted");
		}
		
		if(Input.GetKeyDown(KeyCode.V))
		{
			Debug.Log(PlayerPrefs.GetString("TempName"));
		}
	}

	void LateUpdate()
	{
	}

	void TabelPembanding (int AsalDD, int UmurDD)
	{
		// Indexes 0 to 9 map to 'a' to 'j'; any other index leaves Umur unchanged.
		switch (UmurDD) {
			case 0:
				Umur = 'a';
				break;
			case 1:
				Umur = 'b';
				break;
			case 2:
				Umur = 'c';
				break;
			case 3:
				Umur = 'd';
				break;
			case 4:
				Umur = 'e';
				break;
			case 5:
				Umur = 'f';
				break;
			case 6:
				Umur = 'g';
				break;
			case 7:
				Umur = 'h';
				break;
			case 8:
				Umur = 'i';
				break;
			case 9:
				Umur = 'j';
				break;
			default:
				break;
		}
		
		// Origin index 0 maps to 'x' while 1 to 4 map to 'b' to 'e'; other indexes keep the
		// previous Muasal.
		switch (AsalDD) {
			case 0:
				Muasal = 'x';
				break;
			case 1:
				Muasal = 'b';
				break;
			case 2:
				Muasal = 'c';
				break;
			case 3:
				Muasal = 'd';
				break;
			case 4:
				Muasal = 'e';
				break;
			default:
				break;
		}
	}
}
