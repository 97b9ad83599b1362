// Stand-in for the Chartboost ad SDK, an ad service that is not rebuilt: it prints what a player
// would see of its interstitials.
using System;

public class ChartboostAd
{
	static readonly ChartboostAd instance = new ChartboostAd();
	bool loaded;

	public static ChartboostAd Instance() { return instance; }

	public void LoadInterstitialAd(bool cache)
	{
		loaded = true;
		Console.WriteLine("ads: interstitial loaded");
	}

	public void ShowInterstitialAd(string location)
	{
		Console.WriteLine(loaded ? "ads: interstitial shown" : "ads: no interstitial loaded");
		loaded = false;
	}
}
