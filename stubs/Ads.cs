// Stand-in for the ad service (AdMob and Unity Ads): it shows no ad and prints what was asked.
using System;

public static class AdsManager
{
	public static void ShowBanner () { Console.WriteLine("ads: banner shown"); }
	public static void HideBanner () { Console.WriteLine("ads: banner hidden"); }
	public static void ShowAdmobInterstitial () { Console.WriteLine("ads: interstitial shown"); }
}

public static class CallUnityAd
{
	// Set by the main menu when the quit dialog opens: the ad the game asks for there.
	public static bool callAds;
}
