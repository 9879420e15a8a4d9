// Stand-in for the Chartboost SDK (ChartboostSDK), which can't be had here: it shows nothing and
// prints a line a call.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		private readonly string location;

		private CBLocation(string location)
		{
			this.location = location;
		}

		public override string ToString()
		{
			return location;
		}
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location)
		{
			Engine.Log("chartboost interstitial " + location + " cache");
		}

		public static void showInterstitial(CBLocation location)
		{
			Engine.Log("chartboost interstitial " + location + " show");
		}
	}
}
