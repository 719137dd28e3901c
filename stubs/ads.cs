// Plain stand-ins for the four ad SDKs (AppLovin, AdColony, Millennial Media, StartApp), which are
// not rebuilt here: each call only writes a line that names it, so a run shows which ads the game
// asked for.
using System;

public static class AppLovin {
	public static void InitializeSdk(){
		Console.WriteLine("AppLovin.InitializeSdk");
	}
	public static void ShowInterstitial(){
		Console.WriteLine("AppLovin.ShowInterstitial");
	}
}

public static class AdColony {
	public static void Configure(string version, string appId, params string[] zoneIds){
		Console.WriteLine("AdColony.Configure");
	}
	public static void ShowVideoAd(string zoneId){
		Console.WriteLine("AdColony.ShowVideoAd");
	}
}

public class MmediaAd {
	static readonly MmediaAd instance = new MmediaAd();

	public static MmediaAd Instance(){
		return instance;
	}
	public void LoadInterstitialAd(){
		Console.WriteLine("MmediaAd.LoadInterstitialAd");
	}
}

namespace StartApp {
	public static class StartAppWrapper {
		public static void init(){
			Console.WriteLine("StartApp.init");
		}
		public static void loadAd(){
			Console.WriteLine("StartApp.loadAd");
		}
		public static void showAd(){
			Console.WriteLine("StartApp.showAd");
		}
		public static void showSplash(){
			Console.WriteLine("StartApp.showSplash");
		}
	}
}
