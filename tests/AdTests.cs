using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AdSettingsTests : GameTest
{
	/// <summary>
	/// Expected start of every exception report; the subject's spaces are percent-encoded and the
	/// failing function's name follows it directly.
	/// </summary>
	const string Mail = "[url] open mailto:support@example.com?subject=com.example.slushmaker%20exception%20in%20";

	/// <summary>
	/// Builds a one-app descriptor in the remote format: the app id, its update counter, a banner
	/// id of remote-banner and show_banner set to 1.
	/// </summary>
	static string Descriptor(string id, int counter)
	{
		return "{\"AppsList-Android\":[{\"Id\":\"" + id + "\",\"updateCounter\":" + counter + ",\"admobBanner\":\"remote-banner\",\"show_banner\":1}]}";
	}

	[Fact]
	public void IdsComeFromPlayerPrefsOverTheInspectorAndOutliveTheScene()
	{
		// Stored values win over the inspector for the banner id and the Unity id, while the
		// interstitial and rewarded ids still come from the inspector.
		PlayerPrefs.SetString("admobBanner", "stored-banner");
		PlayerPrefs.SetInt("banner_type", (int)BannerType.Smart_Banner);
		PlayerPrefs.SetString("unityId", "stored-unity");
		Boot();
		Assert.Equal(new[] { "stored-banner", "admob-interstitial", "admob-rewarded" }, new[] { AdsIds.admobBan, AdsIds.admobInter, AdsIds.admobReward });
		Assert.Contains("[ad] Unity Ads initialised with stored-unity", Output);
		// The ads object survives the scene change, and the smart banner type read from
		// PlayerPrefs is what gets shown and hidden at the bottom.
		SceneManager.LoadScene("Menu");
		Assert.NotNull(GameObject.Find("AdsIds"));
		AdmobIntilization._instance.ShowBanner();
		AdsIds.instance.HideBanner();
		Assert.Contains("[ad] AdMob smart banner stored-banner at Bottom shown", Output);
		Assert.Contains("[ad] AdMob smart banner stored-banner at Bottom hidden", Output);
	}

	[Fact]
	public void BannerSettingNotToShowDestroysTheBanner()
	{
		// With destroyBanner stored, ShowBanner destroys the banner, and no line in the output
		// says shown.
		PlayerPrefs.SetInt("show_banner", (int)ShowBannerEnum.destroyBanner);
		Boot();
		AdmobIntilization._instance.ShowBanner();
		Assert.Contains("[ad] AdMob banner admob-banner at Bottom destroyed", Output);
		Assert.DoesNotContain("shown", Output);
	}

	[Fact]
	public void NewerRemoteIdsForThisAppAreStored()
	{
		// Puts another app's entry with counter 9 before this app's entry with counter 3, so only
		// this app's own entry counts; 3 is newer than the unset 0, and its banner settings are
		// stored.
		Boot(Descriptor("com.example.other", 9).Replace("]}", "," + Descriptor(Program.GameId, 3).Split('[')[1]));
		Assert.Equal(3, PlayerPrefs.GetInt("updateCounter", 0));
		Assert.Equal("remote-banner", PlayerPrefs.GetString("admobBanner", null));
		Assert.Equal(1, PlayerPrefs.GetInt("show_banner", 0));
	}

	// An id of null: a descriptor that can't be downloaded; an empty id: one that doesn't parse.
	[Theory]
	[InlineData("com.example.other", 3, 0)]
	[InlineData(Program.GameId, 3, 3)]
	[InlineData("", 0, 0)]
	[InlineData(null, 0, 0)]
	public void RemoteIdsOfAnotherAppNotNewerOrUnreadableStoreNothing(string id, int counter, int stored)
	{
		// The cases are another app's entry, this app's entry at an equal counter, a truncated
		// descriptor and a missing file; in each the banner id stays unset, so the dash default
		// comes back.
		PlayerPrefs.SetInt("updateCounter", stored);
		Boot(id == null ? null : id == "" ? "{\"AppsList-Android\":" : Descriptor(id, counter));
		Assert.Equal("-", PlayerPrefs.GetString("admobBanner", "-"));
	}

	/// <summary>
	/// A granting file turns promotion on from off; a missing file turns it off from on.
	/// </summary>
	[Theory]
	[InlineData("{\"CB_Permission\":[{\"Permission\":true}]}", false, true)]
	[InlineData(null, true, false)]
	public void CrossPromotionFollowsThePermissionFile(string permission, bool before, bool after)
	{
		AdsIds.CB_Promotion = before;
		Boot(permission: permission);
		Assert.Equal(after, AdsIds.CB_Promotion);
	}

	[Fact]
	public void PermissionThatDoesNotParseIsMailed()
	{
		// A truncated permission file is mailed with the subject function not set and an
		// empty-started body.
		Boot(permission: "{\"CB_Permission\":");
		Assert.Contains(Mail + "function%20not%20set&body=", Output);
	}

	[Fact]
	public void RemoveAdsPurchaseDestroysTheBannerAndStopsAdMobAds()
	{
		Boot();
		AdmobIntilization._instance.ShowBanner();
		// Index 0 only removes ads: the banner is destroyed and nulled, a later ShowBanner creates
		// none, and no interstitial is offered.
		AdsIds.AfterPurchased(0);
		Assert.Equal(new[] { 1, 0 }, new[] { PlayerPrefs.GetInt("RemoveAds", 0), PlayerPrefs.GetInt("UnlockAll", 0) });
		Assert.Null(AdmobIntilization.bannerView);
		Assert.Contains("[ad] AdMob banner admob-banner at Bottom destroyed", Output);
		AdmobIntilization._instance.ShowBanner();
		Assert.Null(AdmobIntilization.bannerView);
		Assert.False(AdmobIntilization._instance.HasAdmobInterstialAvaible());
	}

	[Fact]
	public void UnlockAllPurchaseAlsoRemovesAds()
	{
		Boot();
		AdmobIntilization._instance.ShowBanner();
		// Index 1 unlocks everything and sets RemoveAds as well.
		AdsIds.AfterPurchased(1);
		Assert.Equal(new[] { 1, 1 }, new[] { PlayerPrefs.GetInt("RemoveAds", 0), PlayerPrefs.GetInt("UnlockAll", 0) });
		Assert.Null(AdmobIntilization.bannerView);
	}

	[Fact]
	public void PurchaseWithNoKeyIsMailedAndGrantsNothing()
	{
		Boot();
		// Index 2 matches no product, so an exception mail is written and nothing is granted.
		AdsIds.AfterPurchased(2);
		Assert.Contains(Mail, Output);
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds", 0));
	}

	[Fact]
	public void ExceptionReportIsAMailToTheSetAddress()
	{
		Boot();
		// The message becomes the percent-encoded body; carriage returns are dropped so the
		// newline check holds on any platform.
		GeneralScript._instance.SendExceptionEmail("Index was out of range", "AfterPurchased");
		Assert.Contains(Mail + "AfterPurchased&body=Index%20was%20out%20of%20range\n", Output.Replace("\r", ""));
	}

	[Fact]
	public void TestButtonsShowEachNetworksReadyAd()
	{
		Boot();
		test buttons = Program.Add<test>("ad_test_buttons");
		// Before the buttons are tapped the cached interstitial isn't shown; afterwards the output
		// ends with each network's ad in tap order, the reward line after the last rewarded video,
		// and the cached interstitial last.
		buttons.CBinterstitial();
		Assert.DoesNotContain("Chartboost interstitial shown", Output);
		Program.TapAdButtons(buttons);
		Assert.EndsWith(string.Join("\n", "[ad] Chartboost interstitial cached",
			"[ad] AdMob interstitial shown", "[ad] AdMob rewarded shown", "[ad] AdMob banner admob-banner at Bottom shown",
			"[ad] ironSource rewarded video shown", "[ad] ironSource interstitial shown", "[ad] AppLovin interstitial shown",
			"[ad] AppLovin rewarded interstitial shown", "[ad] Unity Ads video shown", "[ad] Unity Ads rewardedVideo shown",
			"Ad Finished. Rewarding player...", "[ad] Chartboost interstitial shown\n"), Output.Replace("\r", ""));
	}
}
