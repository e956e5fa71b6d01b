/*
 * After waiting waktu seconds, shows the first '$'-separated field of the TempName preference in
 * upper case on namaText's TextMesh.
 */
using UnityEngine;
using System.Collections;

public class NamaResult : MonoBehaviour 
{
	private string[] savedName;
	private string nama;
	public GameObject namaText;
	private TextMesh namaMesh;
	
	public int waktu;
	
	void Awake()
	{
		savedName = PlayerPrefs.GetString ("TempName").Split('$');
	}
	
	IEnumerator Start() 
	{
		yield return new WaitForSeconds(waktu);

		nama = savedName[0].ToUpper();
		namaMesh = namaText.GetComponent<TextMesh>();
		namaMesh.text = nama;
	}
	
	void Update () 
	{
	
	
	}
}
