// Stand-in for the Chartboost SDK (ChartboostSDK), an ad service that is not rebuilt: it serves no
// ad and keeps the locations cached and shown.
using System.Collections.Generic;

namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost {
		public static List<CBLocation> cached = new List<CBLocation>();
		public static List<CBLocation> shown = new List<CBLocation>();

		public static void cacheInterstitial (CBLocation location) {
			cached.Add(location);
		}

		public static void showInterstitial (CBLocation location) {
			shown.Add(location);
		}
	}
}
