// Stand-in for the ad service's UnityEngine.Advertisements, written from MNGAds' calls: no network,
// no ids, no ads. It is ready once initialized, and showing an ad prints one line.
namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static bool isInitialized;

		public static void Initialize (string gameId) {
			isInitialized = true;
		}

		public static bool IsReady () {
			return isInitialized;
		}

		public static void Show () {
			System.Console.WriteLine("video ad shown");
		}
	}
}
