using UnityEngine;

public class AnalyticButton : MonoBehaviour
{
	AnalyticManager analytic;

	public string namaScene;
	public string namaButton;
	public string namaAction;

	void Awake ()
	{
		analytic = GameObject.Find ("AnalyticManager").GetComponent<AnalyticManager> ();
	}

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{	
	
	}

	void OnMouseUp()
	{
		analytic.LogEvent (namaScene, namaButton, namaAction, 1);
	}
}
