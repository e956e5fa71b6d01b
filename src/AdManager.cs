using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Shared instance made on first access to Instance; the constructor is private.
/// </summary>
public class AdManager {
	#region properties
	private BannerView bannerView;
	private InterstitialAd interstitial;
	private static AdManager instance;
	#endregion

	private AdManager(){
	}

	public static AdManager Instance{
		get{
			if(instance == null){
				instance = new AdManager();
			}
			return instance;
		}
	}

	public void LoadAds(){

		if (this.interstitial != null) {
			this.interstitial.Destroy(); // not necessary but for my case to prevent cannot serve then add destroy before request
		}

		this.RequestInterstitial ();
	}

	/// <summary>
	/// Needs LoadAds first; interstitial stays null until then.
	/// </summary>
	public bool IsAdsLoaded(){
		return this.interstitial.IsLoaded ();
	}

	public void ShowInterstitial(){
		this.interstitial.Show ();
	}

	public void DestroyAds(){

		// Requires both LoadAds and LoadBanner to have run.
		this.interstitial.Destroy ();
		this.bannerView.Destroy ();
	}

	public void LoadBanner(){
		// Create a 320x50 banner at the top of the screen.
		this.bannerView = new BannerView ("YOUR_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Top);
		
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder()
			.Build();
		
		// Load the banner with the request.
		this.bannerView.LoadAd(request);
		// The banner loads hidden; nothing appears until showBanner is called.
		this.bannerView.Hide ();
	}

	public void showBanner(){
		this.bannerView.Show ();
	}

	public void HideBanner(){
		this.bannerView.Hide ();
	}

	
	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		
		// Create an interstitial.
		this.interstitial = new InterstitialAd(adUnitId);
		interstitial.AdClosed += this.HandleInterstitialClosed;
		// Load an interstitial ad
		this.interstitial.LoadAd(createAdRequest());
	}

	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.Build();
	}
	
	/// <summary>
	/// Each InterstitialAd is shown once, so it is destroyed and a new one requested at once, ready
	/// for the next show.
	/// </summary>
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		this.interstitial.Destroy ();
		this.RequestInterstitial ();

	}

}
