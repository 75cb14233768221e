using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// AdMob for the game, from the ids AdsIds reads: a banner, an interstitial and a rewarded ad;
/// once RemoveAds is bought there is no banner and no interstitial.
/// </summary>
public class AdmobIntilization : MonoBehaviour
{
	public static AdmobIntilization _instance;
	public static BannerView bannerView;
	InterstitialAd interstitial;
	RewardedAd rewardedAd;

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad (gameObject);
	}

	// Start runs after every Awake, so AdsIds has read the ids by then.
	void Start()
	{
		RequestInterstitial ();
		RequestRewarded ();
	}

	bool AdsRemoved()
	{
		return PlayerPrefs.GetInt ("RemoveAds", 0) == 1;
	}

	public void ShowBanner()
	{
		if (AdsRemoved ()) {
			return;
		}
		if (bannerView == null) {
			AdSize size = AdsIds.Banner_Type == BannerType.Smart_Banner ? AdSize.SmartBanner : AdSize.Banner;
			bannerView = new BannerView (AdsIds.admobBan, size, AdsIds._adsposition);
			bannerView.LoadAd (new AdRequest.Builder ().Build ());
		}
		AdsIds.instance.ShowBanner ();
	}

	public void DestoryBanner()
	{
		if (bannerView != null) {
			bannerView.Destroy ();
			bannerView = null;
		}
	}

	void RequestInterstitial()
	{
		interstitial = new InterstitialAd (AdsIds.admobInter);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	void RequestRewarded()
	{
		rewardedAd = new RewardedAd (AdsIds.admobReward);
		rewardedAd.LoadAd (new AdRequest.Builder ().Build ());
	}

	public bool HasAdmobInterstialAvaible()
	{
		return !AdsRemoved () && interstitial.IsLoaded ();
	}

	public void ShowInterstialAd()
	{
		interstitial.Show ();
		RequestInterstitial ();
	}

	public bool HasRewardedAvaiable()
	{
		return rewardedAd.IsLoaded ();
	}

	public void ShowRewardedAds()
	{
		rewardedAd.Show ();
		RequestRewarded ();
	}
}
