// Stand-in for the Google Analytics (v3) plug-in: each call queues a hit and logs it; DispatchHits
// logs the queued hits as sent and empties the queue. No network.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {
	readonly List<string> hits = new List<string>();

	void Queue(string hit) {
		hits.Add(hit);
		Debug.Log("Analytics: queued " + hit);
	}

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value) {
		Queue("event " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);
	}

	public void LogScreen(string title) {
		Queue("screen " + title);
	}

	public void StartSession() {
		Queue("session start");
	}

	public void StopSession() {
		Queue("session stop");
	}

	public void LogSocial(string socialNetwork, string socialAction, string socialTarget) {
		Queue("social " + socialNetwork + " / " + socialAction + " / " + socialTarget);
	}

	public void DispatchHits() {
		foreach (string hit in hits)
			Debug.Log("Analytics: sent " + hit);
		hits.Clear();
	}
}
