// Stand-in for the ad mediation service: shows no ad, logs each one asked for.
public static class AdMediator {
	public static void showInterstitial() {
		System.Console.WriteLine("AdMediator: interstitial asked for");
	}
}
