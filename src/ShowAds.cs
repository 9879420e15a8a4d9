/*
 * Gathers the game's ad calls into one lazily created shared instance that wraps Chartboost,
 * Google Mobile Ads, Unity Ads and AdController. Callers set the lc string fields first and then
 * call InitializeAds. That call caches a Chartboost interstitial, creates and shows a top smart
 * banner, and loads an AdMob interstitial. The show and hide methods later act on those cached
 * objects.
 */
using UnityEngine;

using ChartboostSDK;

using GoogleMobileAds.Api;

using UnityEngine.Advertisements;

public class ShowAds
{
	static private ShowAds instance = null;

	public int ShowAdCounter = 0;
	public bool isFirstTime = false;

	/// <summary>
	/// These are read only when the matching initialize or show method runs, so they must be
	/// assigned before that call.
	/// </summary>
	public string lcAdmobBanner;
	public string lcAdmobIntstl;
	public string lcLbAlert;
	public string lcLbIntstl;

	private BannerView banner; 
	
	public InterstitialAd interstitial;

	private ShowAds()
	{
	}


	static public ShowAds Instance
	{
		get {
			if (instance == null)
				instance = new ShowAds ();
				
			return instance;
		}
	}

	public void InitializeAds()
	{
		InitializeChartboost ();
		InitializeAdmobBanner ();
		InitializeAdmobInterstitial ();
	}

	public void ShowUnityAd()
	{
		if (Advertisement.IsReady())
			Advertisement.Show();
	}

	public void InitializeChartboost()
	{
		Chartboost.cacheInterstitial (CBLocation.Default);
	}

	public void ShowChartboost()
	{
		Chartboost.showInterstitial (CBLocation.Default);
	}

	public void InitializeAdmobBanner()
	{
		// Create a smart banner at the top of the screen.
		banner = new BannerView(lcAdmobBanner, AdSize.SmartBanner, AdPosition.Top);
		// Load the banner with an empty ad request.
		banner.LoadAd(createAdRequest());

		// Show the banner
		banner.Show();
	}
	
	public void InitializeAdmobInterstitial()
	{
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(lcAdmobIntstl);
		
		// Load the interstitial with the request.
		interstitial.LoadAd(createAdRequest());
	}

	/// <summary>
	/// This works only after InitializeAdmobInterstitial has assigned interstitial.
	/// </summary>
	public void ShowAdmobInterstitial()
	{
		interstitial.Show();
	}

	// Returns an empty ad request.
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.Build();
	}

	public void VisibleAdmobBanner()
	{
		banner.Show ();
	}

	public void HideAdmobBanner()
	{
		banner.Hide ();
	}

	/// <summary>
	/// Each call sets the section id again before loading, so a changed lcLbAlert takes effect on
	/// the next call.
	/// </summary>
	public void ShowLeadboltAlert()
	{
		AdController.initAdWithSectionId(lcLbAlert, AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}

	public void ShowLeadboltInterstitial()
	{
		AdController.initAdWithSectionId (lcLbIntstl, AdController.TYPE_DISPLAY);
		AdController.loadAd ();
	}
}
