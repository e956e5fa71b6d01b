using UnityEngine;

public class FadingIn : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Needs a FadeIn method on this object, or Unity logs an error.
        gameObject.SendMessage("FadeIn");
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
