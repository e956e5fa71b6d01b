using UnityEngine;
using System.Collections;

public class NamaShare : MonoBehaviour 
{
	private string[] savedName;
	private string nama;
	public GameObject namaText;
	private TextMesh namaMesh;
	
	public int waktu;
	
	
	void Awake()
	{
		savedName = PlayerPrefs.GetString ("PlayerCharEditTemp").Split('$');
	}
	
	IEnumerator Start() 
	{
		yield return new WaitForSeconds(waktu);
		
		// Needs at least two '$'-separated fields; a first run has one and shows no name.
		if (savedName.Length < 2)
			yield break;
		nama = savedName[1].ToUpper();
		namaMesh = namaText.GetComponent<TextMesh>();
		namaMesh.text = nama;
	}
	
	void Update () 
	{
		
		
	}
}
