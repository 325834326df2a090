// Stand-in for the mobile ad service's plugin (not the plugin): every ad loads at once and is blank;
// showing one raises, at once and in order, the events the game waits for. Nothing is ever bought.
using System;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize(string appId) { Console.WriteLine("[ads] initialized " + appId); }
		public static void SetApplicationVolume(float volume) { }
	}

	public class AdRequest
	{
		private AdRequest() { }

		public class Builder
		{
			public Builder AddTestDevice(string deviceId) { return this; }
			public Builder AddExtra(string key, string value) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Top }

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class Reward : EventArgs
	{
	}

	/// <summary>A banner that loads blank at once and reports a load again each time it is shown (the game
	/// shows it only after its load); it never fails.</summary>
	public class BannerView
	{
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad { add { } remove { } }

		public BannerView(string adUnitId, AdSize size, AdPosition position) { }

		public void LoadAd(AdRequest request) { OnAdLoaded?.Invoke(this, EventArgs.Empty); }
		public void Show() { OnAdLoaded?.Invoke(this, EventArgs.Empty); }

		public void Hide() { }
	}

	/// <summary>A full-screen ad that is closed as soon as it is shown (the game shows it only once
	/// loaded); it never fails.</summary>
	public class InterstitialAd
	{
		private bool m_Loaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad { add { } remove { } }
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request) { m_Loaded = true; }
		public bool IsLoaded() { return m_Loaded; }
		public void Destroy() { m_Loaded = false; }

		public void Show()
		{
			m_Loaded = false;
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>The rewarded video (shown by the game only once loaded): blank to its end, so the reward
	/// comes, then the close.</summary>
	public class RewardBasedVideoAd
	{
		private bool m_Loaded;
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		private RewardBasedVideoAd() { }

		public void LoadAd(AdRequest request, string adUnitId) { m_Loaded = true; }
		public bool IsLoaded() { return m_Loaded; }

		public void Show()
		{
			m_Loaded = false;
			OnAdRewarded?.Invoke(this, new Reward());
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
