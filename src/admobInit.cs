/*
 * Asks the shared ad manager to load ads once when the object starts.
 */
using UnityEngine;

public class admobInit : MonoBehaviour {
	void Start () {
		AdManager.Instance.LoadAds ();
	}
	
	void Update () {
	}
}
