// Plain stand-ins for the Chartboost SDK (ChartboostSDK.Chartboost, CBLocation) and Unity Ads
// (UnityEngine.Advertisements.Advertisement): they print that an ad was asked for; no network is
// reached and no ad is shown.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string location;

		CBLocation(string location)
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
		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine("ad: Chartboost interstitial at " + location);
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show()
		{
			Console.WriteLine("ad: Unity Ads video");
		}
	}
}
