/*
 * Manages one banner ad and one interstitial ad through a lazily created singleton. LoadBanner
 * replaces any existing banner with a new bottom-anchored one and requests an ad for it.
 * LoadInterstitial builds and requests a new interstitial, and sets how many ShowInterstitial
 * calls to skip before the ad is shown. Each ad's close event raises a flag that lets the next
 * load destroy the spent ad.
 */
using GoogleMobileAds.Api;

public class AdMobManager {

	private const string ANDROID_BANNER_ID = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
	private const string ANDROID_INTER_ID = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
	private const string IOS_BANNER_ID = "YOUR_IOS_BANNER_AD_UNIT_ID";
	private const string IOS_INTER_ID = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";

	private const string ANDROID_TEST_DEVICE_ID = "YOUR_ANDROID_TEST_DEVICE_ID";
	private const string IOS_TEST_DEVICE_ID = "YOUR_IOS_TEST_DEVICE_ID";

	private static AdMobManager mInstance = null;

	private UnityEngine.GameObject mAdMobManager;

	private BannerView mBannerView;
	private GoogleMobileAds.Api.InterstitialAd mInterstitial;
	private AdRequest mInterstitialRequest;
	/// <summary>
	/// Set by the close handler and cleared on every new request; while it is false,
	/// RequestInterstitial skips Destroy on the current ad.
	/// </summary>
	private bool mInterstitialCloseFlg = false;
	/// <summary>
	/// Calls to ShowInterstitial made while the ad is ready but still to be skipped; each skipped
	/// call takes one off.
	/// </summary>
	private int mInterstitialThroughCnt = 0;

	public AdMobManager () {
		// Creates the persistent AdMobManager object only if none exists yet, so repeated
		// construction adds no duplicates.
		if (UnityEngine.GameObject.Find("AdMobManager") == null) {
			mAdMobManager = new UnityEngine.GameObject ();
			mAdMobManager.name = "AdMobManager";
			UnityEngine.Object.DontDestroyOnLoad (mAdMobManager);
		}
	}

	public static AdMobManager Instance {
		get {
			if (mInstance == null) {
				mInstance = new AdMobManager ();
			}
			return mInstance;
		}
	}

	public void LoadBanner (bool smartBanner) {
		RequestBanner (smartBanner);
	}

	public void ShowBanner () {
		if (mBannerView != null) {
			mBannerView.Show ();
		}
	}

	public void HideBanner () {
		if (mBannerView != null) {
			mBannerView.Hide ();
		}
	}

	public void LoadInterstitial (int throughCnt) {
		RequestInterstitial ();
		mInterstitialThroughCnt = throughCnt;
	}

	public bool IsLoadedInterstitial () {
		if (mInterstitial != null) {
			return mInterstitial.IsLoaded ();
		}
		return false;
	}

	public bool ShowInterstitial () {
		if (IsLoadedInterstitial ()) {
			// Example: with a count of 2 and a loaded ad, the first two calls return false and
			// leave 1 then 0, and the third call shows the ad. Calls made while no ad is loaded
			// leave the count unchanged.
			if (mInterstitialThroughCnt <= 0) {
				mInterstitial.Show ();
				return true;
			} else {
				mInterstitialThroughCnt--;
			}
		}
		return false;
	}

	private void RequestBanner (bool smartBanner) {

		string bannerID = ANDROID_BANNER_ID;
		string testDeviceID = ANDROID_TEST_DEVICE_ID;

		if (mBannerView != null) {
			mBannerView.Destroy ();
		}
		mBannerView = new BannerView(bannerID, smartBanner ? AdSize.SmartBanner : AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().AddTestDevice(testDeviceID).Build();
		mBannerView.LoadAd(request);
	}

	private void RequestInterstitial () {

		string interID = ANDROID_INTER_ID;
		string testDeviceID = ANDROID_TEST_DEVICE_ID;

		if (mInterstitialCloseFlg) {
			mInterstitial.Destroy ();
		}
		mInterstitial = new GoogleMobileAds.Api.InterstitialAd(interID);
		mInterstitialRequest = new AdRequest.Builder().AddTestDevice(testDeviceID).Build();
		mInterstitial.LoadAd(mInterstitialRequest);
		// The handler is attached to each newly built ad, so the flag follows only the latest ad.
		mInterstitial.OnAdClosed += HandleInterstitialClosed;
		mInterstitialCloseFlg = false;
	}

	void HandleInterstitialClosed (object sender, System.EventArgs e) {
		mInterstitialCloseFlg = true;
	}
}
