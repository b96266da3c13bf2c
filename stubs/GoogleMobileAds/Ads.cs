// Stand-in for the Google Mobile Ads plug-in: it shows no ad. LoadAd raises AdLoaded; Show and Hide print one line.
// AdFailedToLoadEventArgs is declared in GAME.cs.
using System;

namespace GoogleMobileAds.Api
{
#pragma warning disable CS0067 // the events that no stand-in ad raises
	public class Ad
	{
		protected readonly string adUnitId;
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		protected bool loaded;

		protected Ad(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Show() { Console.WriteLine("(ad) show " + adUnitId); }
	}
#pragma warning restore CS0067

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId) : base(adUnitId) { }
		public bool IsLoaded() { return loaded; }
	}

	public class BannerView : Ad
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition adPosition) : base(adUnitId) { }
		public void Hide() { Console.WriteLine("(ad) hide " + adUnitId); }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public enum AdSize { SmartBanner }
	public enum AdPosition { Bottom }
}
