// Stand-in for the game's own wrapper around its advert services (AdsHandler), which is not among
// these scripts. There is no advert network here: each request is printed and no advert is shown.
using System;

public class AdsHandler
{
	public static readonly AdsHandler Instance = new AdsHandler();

	public void InitializeAdmobInterstitial() => Console.WriteLine("AdsHandler: interstitial advert requested");

	public void ShowChartboost() => Console.WriteLine("AdsHandler: Chartboost advert requested");
}
