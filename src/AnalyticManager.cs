/*
 * Forwards event, screen, session, dispatch and social calls unchanged to a GoogleAnalyticsV3
 * component, which must be assigned in the Inspector before any of these methods runs.
 */
using UnityEngine;



public class AnalyticManager : MonoBehaviour {
	
	public GoogleAnalyticsV3 googleAnalytic;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value){
		googleAnalytic.LogEvent (eventCategory, eventAction, eventLabel, value);
	}

	public void LogScreen(string title){
		googleAnalytic.LogScreen (title);
	}

	public void StartSession(){
		googleAnalytic.StartSession ();
	}

	public void StopSession(){
		googleAnalytic.StopSession ();
	}

	/// <summary>
	/// Asks the tracker to send the hits it has queued so far.
	/// </summary>
	public void DispatchHit(){
		googleAnalytic.DispatchHits ();
	}

	public void LogSocial(string socialNetwork, string socialAction, string socialTarget){
		googleAnalytic.LogSocial (socialNetwork, socialAction, socialTarget);
	}


}
