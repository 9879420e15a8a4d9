// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), which can't be had here: it shows
// nothing and prints a line a call. Each interstitial has its own number in the log, and shows
// only once it is loaded.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Top }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView
	{
		private readonly string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Engine.Log("admob banner " + adUnitId + " load");
		}

		public void Show()
		{
			Engine.Log("admob banner " + adUnitId + " show");
		}

		public void Hide()
		{
			Engine.Log("admob banner " + adUnitId + " hide");
		}
	}

	public class InterstitialAd
	{
		private static int made;
		private readonly string adUnitId;
		private readonly int number;
		private bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
			number = ++made;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Engine.Log("admob interstitial " + number + " " + adUnitId + " load");
		}

		public void Show()
		{
			Engine.Log("admob interstitial " + number + " " + adUnitId + (loaded ? " show" : " not loaded"));
			loaded = false;
		}
	}
}
