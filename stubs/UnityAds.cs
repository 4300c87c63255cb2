// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that is not rebuilt: it serves
// no video; one reads ready once it is initialized, and it counts what it was asked to show.
namespace UnityEngine.Advertisements {

	public static class Advertisement {
		/// <summary>
		/// True unless a test sets it false.
		/// </summary>
		public static bool isSupported = true;
		public static string gameId;
		public static int shown;

		public static void Initialize (string id) {
			gameId = id;
		}

		public static bool IsReady () {
			return gameId != null;
		}

		public static void Show () {
			shown++;
		}
	}
}
