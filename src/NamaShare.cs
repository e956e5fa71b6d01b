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
		
		// Needs at least two '$'-separated fields, or indexing throws.
		nama = savedName[1].ToUpper();
		namaMesh = namaText.GetComponent<TextMesh>();
		namaMesh.text = nama;
	}
	
	void Update () 
	{
		
		
	}
}
