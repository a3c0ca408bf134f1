using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// The ads of every screen, on the object named "Ads": a top and a bottom banner, an interstitial
/// whose close hands Board the reward that showvideo or showvideo1 asked for, and the failed
/// mission's video, which gives nothing. The first "Ads" object lives across scene loads and later
/// copies remove themselves, so every screen finds the same one.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour, IAdListener
{
	private static GoogleMobileAdsDemoScript instance;
	private IGoogleMobileAdsBannerClient bannerTop;
	private IGoogleMobileAdsBannerClient bannerBottom;
	private IGoogleMobileAdsInterstitialClient interstitial;
	private IGoogleMobileAdsInterstitialClient video;

	void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
		bannerTop = Banner("top banner", AdPosition.Top);
		bannerBottom = Banner("bottom banner", AdPosition.Bottom);
		// Only the interstitial reports to this script. The video is loaded here, then by showIV.
		interstitial = new AdClient(this);
		interstitial.CreateInterstitialAd("interstitial");
		interstitial.LoadAd(new AdRequest());
		video = new AdClient(null);
		video.CreateInterstitialAd("video interstitial");
		video.LoadAd(new AdRequest());
	}

	private IGoogleMobileAdsBannerClient Banner(string adUnitId, AdPosition position)
	{
		IGoogleMobileAdsBannerClient banner = new AdClient(null);
		banner.CreateBannerView(adUnitId, AdSize.Banner, position);
		banner.LoadAd(new AdRequest());
		return banner;
	}

	public void showB()
	{
		bannerTop.ShowBannerView();
	}

	public void HideBannerAds()
	{
		bannerTop.HideBannerView();
	}

	public void showB_bottom()
	{
		bannerBottom.ShowBannerView();
	}

	public void HideBannerAds_bottom()
	{
		bannerBottom.HideBannerView();
	}

	public void showI()
	{
		if (interstitial.IsLoaded())
			interstitial.ShowInterstitial();
	}

	/// <summary>
	/// Board asks for the video once when a mission fails. It shows where it has loaded, and the
	/// next failure's video is loaded.
	/// </summary>
	public void showIV()
	{
		if (video.IsLoaded())
			video.ShowInterstitial();
		video.LoadAd(new AdRequest());
	}

	public void FireAdLoaded()
	{
	}

	public void FireAdFailedToLoad(string message)
	{
		Debug.Log(message);
	}

	public void FireAdOpened()
	{
	}

	public void FireAdClosing()
	{
	}

	/// <summary>
	/// The interstitial closed: Board gets the reward that was asked for, "time" or "health", and
	/// the next interstitial is loaded.
	/// </summary>
	public void FireAdClosed()
	{
		Board board = FindObjectOfType<Board>();
		if (board)
		{
			if (PlayerPrefs.GetInt("time") == 1)
				board.videofinish();
			else if (PlayerPrefs.GetInt("health") == 1)
				board.videofinish1();
		}
		interstitial.LoadAd(new AdRequest());
	}

	public void FireAdLeftApplication()
	{
	}
}
