/*
 * Wraps the ad SDK: RequestInterstitial loads the full-screen ad that showInterstitial shows
 * later, while showBanner loads and shows a new banner.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMob : MonoBehaviour
{
	InterstitialAd interstitial;

	public void RequestInterstitial()
	{
		interstitial = new InterstitialAd("interstitial");
		interstitial.LoadAd(new AdRequest());
	}

	public void showInterstitial()
	{
		interstitial.Show();
	}

	public void showBanner()
	{
		BannerView banner = new BannerView("banner");
		banner.LoadAd(new AdRequest());
		banner.Show();
	}
}
