// Stand-in for the ad network's mediator: the ad service is not rebuilt, so no ad is fetched or shown.
// It counts the interstitials asked for and prints one line each.
using System;

public static class AdMediator
{
	/// <summary>How many interstitials were asked for since the start.</summary>
	public static int interstitialRequests;

	public static void showInterstitial ()
	{
		interstitialRequests++;
		Console.WriteLine ("AdMediator stand-in: interstitial requested, none shown");
	}
}
