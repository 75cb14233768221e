// Stand-ins for the ad networks' SDKs (AdMob, Unity Ads, ironSource, AppLovin, Chartboost): no ad
// service is rebuilt. An ad is ready as described on each class, and showing one writes a line
// naming the network and the kind of ad. Only the members the game calls are here.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(), SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	/// <summary>Loaded by LoadAd; Show uses the ad up.</summary>
	public class FullScreenAd
	{
		readonly string kind;
		bool loaded;
		protected FullScreenAd(string kind) { this.kind = kind; }
		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }
		public void Show() { Console.WriteLine("[ad] AdMob " + kind + " shown"); loaded = false; }
	}

	public class InterstitialAd : FullScreenAd { public InterstitialAd(string adUnitId) : base("interstitial") { } }
	public class RewardedAd : FullScreenAd { public RewardedAd(string adUnitId) : base("rewarded") { } }

	public class BannerView
	{
		readonly string kind;
		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			kind = (size == AdSize.SmartBanner ? "smart banner " : "banner ") + adUnitId + " at " + position;
		}
		public void LoadAd(AdRequest request) { }
		public void Show() { Console.WriteLine("[ad] AdMob " + kind + " shown"); }
		public void Hide() { Console.WriteLine("[ad] AdMob " + kind + " hidden"); }
		public void Destroy() { Console.WriteLine("[ad] AdMob " + kind + " destroyed"); }
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	/// <summary>Ready once initialised; a shown rewarded ad reports Finished.</summary>
	public static class Advertisement
	{
		static bool initialized;
		public static void Initialize(string gameId) { initialized = true; Console.WriteLine("[ad] Unity Ads initialised with " + gameId); }
		public static bool IsReady(string placementId = null) { return initialized; }
		public static void Show() { Console.WriteLine("[ad] Unity Ads video shown"); }
		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("[ad] Unity Ads " + placementId + " shown");
			options.resultCallback(ShowResult.Finished);
		}
	}
}

/// <summary>Reports an ad always ready.</summary>
public class IronSource
{
	public static readonly IronSource Agent = new IronSource();
	public bool isRewardedVideoAvailable() { return true; }
	public bool isInterstitialReady() { return true; }
	public void showRewardedVideo() { Console.WriteLine("[ad] ironSource rewarded video shown"); }
	public void showInterstitial() { Console.WriteLine("[ad] ironSource interstitial shown"); }
}

/// <summary>Reports an ad always ready.</summary>
public static class AppLovin
{
	public static bool HasPreloadedInterstitial(string zoneId) { return true; }
	public static bool IsIncentInterstitialReady(string zoneId) { return true; }
	public static void ShowInterstitial() { Console.WriteLine("[ad] AppLovin interstitial shown"); }
	public static void ShowRewardedInterstitial() { Console.WriteLine("[ad] AppLovin rewarded interstitial shown"); }
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation MainMenu = new CBLocation();
	}

	/// <summary>An interstitial is there once cached; showing it uses it up.</summary>
	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();
		public static bool hasInterstitial(CBLocation location) { return cached.Contains(location); }
		public static void cacheInterstitial(CBLocation location) { cached.Add(location); Console.WriteLine("[ad] Chartboost interstitial cached"); }
		public static void showInterstitial(CBLocation location) { cached.Remove(location); Console.WriteLine("[ad] Chartboost interstitial shown"); }
	}
}
