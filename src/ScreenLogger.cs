/*
 * Reports the configured screen name to Google Analytics once when the object starts.
 */
using UnityEngine;

public class ScreenLogger : MonoBehaviour {

	public GoogleAnalyticsV3 googleAnalytic;
	public string screenName = "hello";

	void Start () {
		googleAnalytic.LogScreen(screenName);
	}
	
	void Update () {
	}
}
