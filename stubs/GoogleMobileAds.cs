// Stand-in for the ad network's Unity SDK (namespace GoogleMobileAds.Api). There is no network and
// no ad is ever fetched or drawn: a load with an ad unit id succeeds at once, a load without one
// fails, and showing an ad raises its events in order and writes a line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public enum AdPosition { Top }

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	// What every ad of the stand-in shares: it loads when it has an ad unit id.
	public class Ad
	{
		protected string adUnitId;
		protected bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
#pragma warning disable CS0067 // no ad is ever tapped here, so none leaves the application
		public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067

		protected void Load ()
		{
			loaded = !string.IsNullOrEmpty (adUnitId);
			if (loaded)
				OnAdLoaded?.Invoke (this, EventArgs.Empty);
			else
				OnAdFailedToLoad?.Invoke (this, new AdFailedToLoadEventArgs { Message = "no ad unit id was given" });
		}

		public bool IsLoaded () => loaded;

		// A destroyed ad is gone from the screen and can't be shown.
		public virtual void Destroy () => loaded = false;

		// A loaded ad is used up once shown: it opens, gives what it gives, and closes.
		protected void Present (string line, Action gives)
		{
			if (!loaded)
				return;
			loaded = false;
			Debug.Log (line);
			OnAdOpening?.Invoke (this, EventArgs.Empty);
			gives?.Invoke ();
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}
	}

	public class BannerView : Ad
	{
		public bool shown { get; private set; }

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) => this.adUnitId = adUnitId;

		public void LoadAd (AdRequest request) => Load ();

		public void Show ()
		{
			shown = true;
			Debug.Log ("Banner shown");
		}

		public void Hide ()
		{
			shown = false;
			Debug.Log ("Banner hidden");
		}

		public override void Destroy ()
		{
			base.Destroy ();
			shown = false;
		}
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd (string adUnitId) => this.adUnitId = adUnitId;

		public void LoadAd (AdRequest request) => Load ();

		public void Show () => Present ("Interstitial shown", null);
	}

	public class RewardBasedVideoAd : Ad
	{
		// The reward that the stand-in's ad unit gives.
		static readonly Reward reward = new Reward { Type = "coins", Amount = 10 };

		public static RewardBasedVideoAd Instance { get; private set; } = new RewardBasedVideoAd ();

		public event EventHandler<Reward> OnAdRewarded;

		public void LoadAd (AdRequest request, string adUnitId)
		{
			this.adUnitId = adUnitId;
			Load ();
		}

		public void Show () => Present ("Rewarded video shown", () => OnAdRewarded?.Invoke (this, reward));
	}
}
