// Stands in for the Google Mobile Ads SDK: an ad service, so no network. Loading succeeds at once,
// and showing an ad logs one line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public abstract class AdView
	{
		protected string adUnitId;
		bool loaded;

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public void Show()
		{
			if (loaded) {
				Debug.Log("Ad shown: " + GetType().Name + " " + adUnitId);
			}
		}
	}

	public class InterstitialAd : AdView
	{
		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}
	}

	public class BannerView : AdView
	{
		public BannerView(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}
	}
}
