// Stand-ins for the Unity Ads and AdMob SDKs. Ad services are not rebuilt: an advert is ready as soon as
// it is requested or the SDK initialised, showing one only writes a line through Debug.Log, and an AdMob
// advert is closed right after it is shown.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized { get; private set; }
		public static void Initialize(string gameId) => isInitialized = true;
		public static bool IsReady() => isInitialized;
		public static void Show(string zoneId) => Debug.Log("Unity Ads shows " + zoneId);
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new();
		}
	}

	public class InterstitialAd
	{
		string unitId;
		bool loaded;
		public event EventHandler<EventArgs> AdClosed;

		public InterstitialAd(string unitId) => this.unitId = unitId;
		public void LoadAd(AdRequest request) => loaded = true;
		public bool IsLoaded() => loaded;

		public void Show()
		{
			loaded = false;
			Debug.Log("AdMob shows " + unitId);
			AdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
