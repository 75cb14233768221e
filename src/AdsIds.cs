using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using SimpleJSON;

using AppsDataList;

using UnityEngine.SceneManagement;

using LitJson;

using System;

using UnityEngine.Advertisements;

#pragma warning disable

public class AdsIds : MonoBehaviour
{
	public static AdsIds instance;

	[Header ("Admob Ids")]
	public string admobBanner;
	public string admobInterstial;
	public string admobRewarded;
	public GoogleMobileAds.Api.AdPosition adsPosition;

	public static string admobBan;
	public static string admobReward;
	public static string admobInter;
	public static GoogleMobileAds.Api.AdPosition _adsposition;
	public static BannerType Banner_Type;

	[Header ("Unity Ads")]
	public string unityId;

	[Header ("App Lovin")]
	public string LovinID;
	public static string _lovinid;

	[Header ("Iron Source Define")]
	public string ironSourceId;
	public static string _ironId;

	[Header ("Chartboost Dropbox")]
	[Tooltip("This is for enable cross promotion through Chartboost. It's link will change according to account.")]
	public string CB_permissionUrl = "https://files.example/CB-CrossPromotion.json?raw=1";

	[Header ("Extra Stuff")]
	public string moreGames;
	public string ratesusIOS;
	public string ratesusAndroid;
	public string privacypolicy;

	public int pause_ads_sequence;
	public int menu_ads_sequence;
	public int gameEnd_ads_sequence;
	public int selection_ads_sequence;
	public int rewarded_ads_sequence;

	public static int adsCounter = 0;

	public static string more_games;
	public static string rates_us;
	public static string privacy_policy;

	[Header ("Cross Promotion Dropbox Links")]
	[Tooltip("This is for cross promotion on more game panel.This link will change according to account. So check this link before final build.")]
	public string moreGamesLink;
	[Tooltip("This is for cross promotion Ad. It will show on main menu or On any other Panel where you have space to place it. It's link will change according to account.")]
	public string nativeAdsLink;
	[Tooltip("This is for cross promotion on Loading Screen. It's link will change according to account.")]
	public string loadingScreenLink;

	[Header("Link for Ads Ids in DropBox")]
	[Tooltip("This link of drop box for Ads Id runtime replacment.")]
	public string adsIdsDropboxLink;

	[Header("Text to show with Share Image")]
	[Tooltip("This is Text to share with image. Your text will be properly describe your screenshot And must include rateus link with it.")]
	public string textToShare;

	public JsonData itemData;
	public static bool CB_Promotion;

	[Header ("Unity InApp Define")]
	public InAppKeys[] InAppIds;
	public static InAppKeys[] keys;

	public GameObject inAppGameObject;
	public static GameObject inappObj;
	public BannerType bannerType = BannerType.Simple_Banner;
	public ShowBannerEnum showBanner = ShowBannerEnum.showBanner;

	void Awake()
	{
		try
		{

		instance = this;
		adsCounter = 0 ;
		DontDestroyOnLoad (gameObject);

		Banner_Type = (BannerType)PlayerPrefs.GetInt ("banner_type", (int)bannerType);

		admobBan = PlayerPrefs.GetString ("admobBanner", admobBanner);

		admobInter = PlayerPrefs.GetString ("admobInterstial", admobInterstial);

		admobReward = PlayerPrefs.GetString ("admobRewarded", admobRewarded);

		_adsposition = adsPosition;

		Advertisement.Initialize (PlayerPrefs.GetString ("unityId", unityId));

		_lovinid = PlayerPrefs.GetString ("LovinID", LovinID);

		showBanner = (ShowBannerEnum)PlayerPrefs.GetInt ("show_banner", (int)showBanner);

		_ironId = PlayerPrefs.GetString ("ironSourceId", ironSourceId);

		more_games = moreGames;
		#if UNITY_ANDROID
		rates_us = ratesusAndroid;
		#else
		rates_us = ratesusIOS;
		#endif
		privacy_policy = privacypolicy;

		keys = InAppIds;

		inappObj = inAppGameObject;

		StartCoroutine(CheckCB_Permission());
		StartCoroutine(DownloadJsonDescriptor());

		}

		catch (Exception E){
			GeneralScript._instance.SendExceptionEmail(E.Message , "function not set");
		}
	}

	public void ShowBanner(){
		if (AdmobIntilization.bannerView != null) {
			if (showBanner == ShowBannerEnum.showBanner) {
				AdmobIntilization.bannerView.Show ();
			} else {
				AdmobIntilization.bannerView.Destroy ();
			}
		}
	}

	public void HideBanner(){
		if (AdmobIntilization.bannerView != null) {
			if (showBanner == ShowBannerEnum.showBanner) {
				AdmobIntilization.bannerView.Hide ();
			} else {
				AdmobIntilization.bannerView.Destroy ();
			}
		}
	}

	void OnValidate ()
	{
		
	}

	IEnumerator CheckCB_Permission()
	{
		WWW www = new WWW(CB_permissionUrl);

		yield return www;

		try {
			

		if (www.error != null) {

			CB_Promotion = false;


		} else {

			itemData = JsonMapper.ToObject (www.text);

			CB_Promotion = bool.Parse (itemData ["CB_Permission"] [0] ["Permission"].ToString ());

		}
	}


		catch (Exception E){
			GeneralScript._instance.SendExceptionEmail(E.Message , "function not set");
		}



	}


	void UpdateAdIdsInPlayerPref(AdIdsObject adIdsObject)
	{
		PlayerPrefs.SetString("AppTitle", adIdsObject.AppTitle);
		PlayerPrefs.SetString("app_Id", adIdsObject.app_Id);
		PlayerPrefs.SetInt("updateCounter", adIdsObject.updateCounter);
		PlayerPrefs.SetInt("pause_ads_sequence", adIdsObject.pause_ads_sequence);
		PlayerPrefs.SetInt("menu_ads_sequence", adIdsObject.menu_ads_sequence);
		PlayerPrefs.SetInt("selection_ads_sequence", adIdsObject.selection_ads_sequence);
		PlayerPrefs.SetInt("gameEnd_ads_sequence", adIdsObject.gameEnd_ads_sequence);
		PlayerPrefs.SetInt("rewarded_ads_sequence", adIdsObject.rewarded_ads_sequence);
		PlayerPrefs.SetInt("show_banner", adIdsObject.show_banner);
		PlayerPrefs.SetInt("banner_type", adIdsObject.banner_type);
		PlayerPrefs.SetString("admobBanner", adIdsObject.admobBanner);
		PlayerPrefs.SetString("admobInterstial", adIdsObject.admobInterstial);
		PlayerPrefs.SetString("admobRewarded", adIdsObject.admobRewarded);
		PlayerPrefs.SetString("unityId", adIdsObject.unityId);
		PlayerPrefs.SetString("LovinID", adIdsObject.LovinID);
		PlayerPrefs.SetString("ironSourceId", adIdsObject.ironSourceId);
		PlayerPrefs.SetString("chartboostAppID", adIdsObject.chartboostAppID);
		PlayerPrefs.SetString("chartboostAppSignature", adIdsObject.chartboostAppSignature);
	}

	public static void AfterPurchased(int value)
	{
		
		

		try {
			
			if (keys[value].removeads) 
			{
				print ("remove Ads");
				AdmobIntilization._instance.DestoryBanner();

				PlayerPrefs.SetInt ("RemoveAds", 1);
			}

		if (keys[value].unLockAll) 
		{
			print ("UnlockALL Ads");
			PlayerPrefs.SetInt ("RemoveAds", 1);
					
			PlayerPrefs.SetInt ("UnlockAll", 1);
			AdmobIntilization._instance.DestoryBanner();
		}

		if (keys[value].rewardAmount!=0) 
		{
			print ("Ads  Reward");
		}
	}

	catch (Exception E){
		GeneralScript._instance.SendExceptionEmail(E.Message , "function not set");
	}

	}

	AdIdsObject item;
	int appIndex;

	IEnumerator DownloadJsonDescriptor()
	{

		

		WWW www = new WWW(adsIdsDropboxLink);

		yield return www;

		if (www.error != null)
		{
			Debug.LogError("AdsIds: WWW error: " + www.error);
			yield break;
		}

		Debug.LogError("AdsIds: Descriptor downloaded");



		yield return StartCoroutine(updateAdIds(www.text));

	}

	private IEnumerator updateAdIds(string responseJson)
	{

		AdsIdsDescriptor descriptor = parseResponse(responseJson);

		if (descriptor == null)
		{
			Debug.LogError("NativeAds: Error parsing downloaded descriptor file");
			yield break;
		}

		string inner_Identifier = Application.identifier;

		appIndex = -1;

		for (int k = 0; k < descriptor.Items.Count; k++)
		{
			Debug.LogError("Id of Application." + descriptor.Items[k].app_Id);

			if (String.Compare(descriptor.Items[k].app_Id, inner_Identifier) == 0)
			{
				appIndex = k;
				break;
			}

		}

		if (appIndex != -1)
		{
			OtherVerfication(descriptor.Items[appIndex]);
			yield break;
		}

	}

	public void OtherVerfication(AdIdsObject adIdsObject)
	{

		

		if (adIdsObject.updateCounter >PlayerPrefs.GetInt("updateCounter",0))
		{
		    UpdateAdIdsInPlayerPref(adIdsObject);
		}
	}

	AdsIdsDescriptor parseResponse(string json)
	{
		string platform;

		#if UNITY_ANDROID
		platform = "-Android";
		#else
		platform = "-IOS";

		#endif


		#region try
		try
		{
			AdsIdsDescriptor descriptor = new AdsIdsDescriptor();
			JSONNode jsonObj = SimpleJSON.JSON.Parse(json);

			descriptor.Version = jsonObj["Version"].AsInt;

			var itemsArray = jsonObj["AppsList" + platform].AsArray;
			descriptor.AppsCount = itemsArray.Count;

			for (int i = 0; i < itemsArray.Count; i++)
			{
				item = parseItem(itemsArray[i]);

				descriptor.Items.Add(item);
			}


			return descriptor;

		}



		#endregion

		#region catch

		catch (Exception)
		{
			Debug.LogError("NativeAds: Json parse error");
		}

		#endregion



		return null;
	}

	AdIdsObject parseItem(SimpleJSON.JSONNode node)
	{
		Debug.LogError (node.ToString ());
		return new AdIdsObject() {
			AppTitle = (string)node["AppTitle"],
			app_Id = (string)node["Id"],
			updateCounter = Convert.ToInt32((string)node["updateCounter"]),
			pause_ads_sequence = Convert.ToInt32((string)node["pause_ads_sequence"]),
			menu_ads_sequence = Convert.ToInt32((string)node["menu_ads_sequence"]),
			gameEnd_ads_sequence = Convert.ToInt32((string)node["gameEnd_ads_sequence"]),
			selection_ads_sequence = Convert.ToInt32((string)node["selection_ads_sequence"]),
			rewarded_ads_sequence = Convert.ToInt32((string)node["rewarded_ads_sequence"]),
			show_banner = Convert.ToInt32((string)node["show_banner"]),
			banner_type = Convert.ToInt32((string)node["banner_type"]),
			admobBanner = (string)node["admobBanner"],
			admobInterstial = (string)node["admobInterstial"],
			admobRewarded = (string)node["admobRewarded"],
			unityId = (string)node["unityId"],
			LovinID = (string)node["LovinID"],
			ironSourceId = (string)node["ironSourceId"],
			chartboostAppID = (string)node["chartboostAppID"],
			chartboostAppSignature = (string)node["chartboostAppSignature"],
		};
	}

}
[System.Serializable]
public class InAppKeys
{
	public string Id;
	public UnityEngine.Purchasing.ProductType Type;
	public bool removeads;
	public bool unLockAll;
	public int rewardAmount;

}

[System.Serializable]
public class AdIdsObject
{
	public string AppTitle;
	public string app_Id;
	public int updateCounter;
	public int pause_ads_sequence;
	public int menu_ads_sequence;
	public int selection_ads_sequence;
	public int gameEnd_ads_sequence;
	public int rewarded_ads_sequence;
	public int show_banner;
	public int banner_type;
	public string admobBanner;
	public string admobInterstial;
	public string admobRewarded;
	public string unityId;
	public string LovinID;
	public string ironSourceId;
	public string chartboostAppID;
	public string chartboostAppSignature;
}

public enum BannerType
{
	Simple_Banner,
	Smart_Banner
}

public enum ShowBannerEnum
{
	showBanner,
	destroyBanner
}
