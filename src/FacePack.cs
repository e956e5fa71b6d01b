using UnityEngine;

public class FacePack : MonoBehaviour
{
	public Sprite[]	facepack;

	// Use this for initialization
	void Start ()
	{		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
