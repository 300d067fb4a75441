// Stand-in for the Enhance ad SDK: it reaches no ad network and only prints the placement it would show.
public static class Enhance {

	public static void ShowInterstitialAd (string placement) {
		System.Console.WriteLine ("ad " + placement);
	}
}
