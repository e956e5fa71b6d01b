// Stand-in for the Google Mobile Ads plug-in (the ad service). No network: an ad loads at once,
// and an interstitial's Show logs that it was shown; nobody is there to look at it, so it is
// closed at once and AdClosed is raised.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition {
		Top
	}

	public class BannerView {
		readonly string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			Debug.Log("Ads: banner " + adUnitId + " loaded");
		}

		public void Show() {
			Debug.Log("Ads: banner " + adUnitId + " shown");
		}

		public void Hide() {
			Debug.Log("Ads: banner " + adUnitId + " hidden");
		}

		public void Destroy() {
			Debug.Log("Ads: banner " + adUnitId + " destroyed");
		}
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public event EventHandler<EventArgs> AdClosed;

		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			loaded = true;
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void Show() {
			if (!loaded)
				return;
			Debug.Log("Ads: interstitial " + adUnitId + " shown");
			loaded = false;
			if (AdClosed != null)
				AdClosed(this, EventArgs.Empty);
		}

		public void Destroy() {
			loaded = false;
		}
	}
}
