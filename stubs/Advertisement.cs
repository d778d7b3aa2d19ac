// Stand-in for Unity Ads (UnityEngine.Advertisements). There is no advert network here: once
// initialised an advert is ready, and Show only prints that one was shown.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string appId, bool testMode) => initialized = true;

		public static bool isReady(string zoneId) => initialized;

		public static void Show() => Console.WriteLine("Advert shown");
	}
}
