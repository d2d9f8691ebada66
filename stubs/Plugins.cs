// Stand-ins for the game's plugins: GoogleMobileAds (AdMob banner and interstitial, no network:
// each prints what it shows), SocialConnector (share sheet: prints text, URL and image),
// ApplicationChrome (Android status and navigation bars: holds the state) and CUIColorPicker (a
// colour picker control: keeps a Color and calls back when it is set, as a drag would).
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Bottom }

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice(string deviceId) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		readonly string mId;
		public BannerView(string adUnitId, AdSize size, AdPosition position) { mId = adUnitId; }
		public void LoadAd(AdRequest request) { Console.WriteLine("[AdMob] banner loaded and shown: " + mId); }
		public void Show() { Console.WriteLine("[AdMob] banner shown"); }
		public void Hide() { Console.WriteLine("[AdMob] banner hidden"); }
		public void Destroy() { Console.WriteLine("[AdMob] banner destroyed"); }
	}

	public class InterstitialAd
	{
		readonly string mId;
		bool mLoaded;
		public event EventHandler<EventArgs> OnAdClosed;
		public InterstitialAd(string adUnitId) { mId = adUnitId; }
		public void LoadAd(AdRequest request) { mLoaded = true; Console.WriteLine("[AdMob] interstitial loaded: " + mId); }
		public bool IsLoaded() { return mLoaded; }
		public void Show()
		{
			Console.WriteLine("[AdMob] interstitial shown and closed: " + mId);
			mLoaded = false;
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
		public void Destroy() { mLoaded = false; }
	}
}

namespace SocialConnector
{
	public static class SocialConnector
	{
		public static void Share(string text, string url, string textureUrl)
		{
			Console.WriteLine($"[Share] {text} {url} {textureUrl}");
		}
	}
}

public static class ApplicationChrome
{
	public enum States { Unknown, VisibleOverContent }
	public static States statusBarState = States.Unknown;
	public static States navigationBarState = States.Unknown;
}

public class CUIColorPicker : MonoBehaviour
{
	Color mColor = Color.white;
	Action<Color> mOnValueChange;

	public Color Color
	{
		get { return mColor; }
		set { mColor = value; mOnValueChange?.Invoke(value); }
	}

	public void SetOnValueChangeCallback(Action<Color> onValueChange) { mOnValueChange = onValueChange; }
}
