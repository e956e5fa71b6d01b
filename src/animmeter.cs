using UnityEngine;

public class animmeter : MonoBehaviour {
	
	
	private TextMesh meterhasil;
	private int meterjadi;
	// Use this for initialization
	void Awake()
	{
		meterhasil = GetComponent<TextMesh>();
	}
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Restarts from 20 each frame; eleven ×2.3 steps leave about 190,500 displayed.
		float x = 20f;
		for (int i=0; i <=10; i++) {
			x += x * 1.3f; 		
			meterjadi = (int)x;
			Debug.Log (meterjadi);
			
			meterhasil.text = meterjadi.ToString();
		}
	}
}
