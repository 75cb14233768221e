/*
 * Button hooks for testing ads from several networks. Each method asks its SDK whether an
 * interstitial, banner or rewarded video is ready and shows it only then, so a call with nothing
 * loaded does nothing. AdmobIntilization._instance must exist before the AdMob methods are used.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;
using UnityEngine.UI;

public class test : MonoBehaviour
{
    public void interadmob()
    {
        
        if (AdmobIntilization._instance.HasAdmobInterstialAvaible())
        {
            AdmobIntilization._instance.ShowInterstialAd();
        }
    }
    public  void rewardAdmob()
    {
        if (AdmobIntilization._instance.HasRewardedAvaiable())
        {
            AdmobIntilization._instance.ShowRewardedAds();
        }
    }
    public void CallBaner()
    {
        AdmobIntilization._instance.ShowBanner();
    }

    public void callIronRewarded()
    {
        if (IronSource.Agent.isRewardedVideoAvailable())
        {
            IronSource.Agent.showRewardedVideo();
        }
    }
    public void CallIronInter()
    {
        if (IronSource.Agent.isInterstitialReady())
        {
            IronSource.Agent.showInterstitial();
        }
    }

    public void CallApplovinInt()
    {
        if (AppLovin.HasPreloadedInterstitial(null))
        {
            AppLovin.ShowInterstitial();
        }
    }

    public void CallApplovinRew()
    {
        if (AppLovin.IsIncentInterstitialReady(null))
        {
            AppLovin.ShowRewardedInterstitial();
        }
    }
    public void unityAds()
    {
        if(Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }

    public void unityReard()
    {
        if(Advertisement.IsReady("rewardedVideo"))
        {
            // This is the only call that passes a callback, and AdCallbackhanler receives the show
            // result.
            ShowOptions showOptions = new ShowOptions() { resultCallback = AdCallbackhanler };
            Advertisement.Show("rewardedVideo",showOptions);
        }
    }

    public  void CBinterstitial()
    {
        // When no Chartboost interstitial is cached, the call requests one instead, so a later
        // call to CBinterstitial can show it.
        if (Chartboost.hasInterstitial(CBLocation.MainMenu))
        {
            Chartboost.showInterstitial(CBLocation.MainMenu);

        }
        else
        {
            Chartboost.cacheInterstitial(CBLocation.MainMenu);
        }
    }

    public Text ext;
    /// <summary>
    /// Every outcome, whether finished, skipped or failed, only writes a log line.
    /// </summary>
    void AdCallbackhanler (ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
              
                           
                Debug.Log("Ad Finished. Rewarding player...");

              
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad failed");
                break;
        }
    }
}
