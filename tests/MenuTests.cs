/*
 * Loads the Menu scene and checks the balances and character restored from saved values, the
 * banner, switching panels and tabs, and the ad flows. Ad state is read through the static fields
 * and instance of GoogleMobileAdsScript, and the event handlers are read through the captured log.
 */
using System.Text.RegularExpressions;

using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	/// <summary>
	/// The null row saves no character flag, so the dog is the default model.
	/// </summary>
	[Theory]
	[InlineData (null, "DogModel")]
	[InlineData ("cat", "CatModel")]
	[InlineData ("bun", "BunnyModel")]
	public void MenuStartShowsSavedBalancesBannerAndCharacter (string saved, string model) {
		PlayerPrefs.SetInt ("diamond", 7);
		PlayerPrefs.SetInt ("coins", 300);
		if (saved != null)
			PlayerPrefs.SetInt (saved, 1);
		Load ("Menu");

		Assert.Equal ("7", Label ("Diamonds"));
		Assert.Equal ("300", Label ("Coins"));
		Assert.Contains ("Banner shown", Log);
		Assert.True (GoogleMobileAdsScript.bannerView.shown);
		// Exactly one of the five models may be active: the expected one.
		foreach (string animal in new[] { "DogModel", "CatModel", "ElephantModel", "TurtleModel", "BunnyModel" })
			Assert.Equal (animal == model, Shown (animal));
	}

	[Fact]
	public void PanelsOpenTabsSwitchAndEscapeCloses () {
		Load ("Menu");
		Do ("click Market");
		Assert.True (Shown ("MarketPanel"));

		// Each tab shows its own content and hides the other two.
		Do ("click WeaponsTab");
		Assert.True (Shown ("WeaponsContent"));
		Assert.False (Shown ("CharactersContent"));
		Assert.False (Shown ("ClothesContent"));
		Do ("click ClothesTab");
		Assert.True (Shown ("ClothesContent"));
		Assert.False (Shown ("WeaponsContent"));

		// Escape closes whichever panel is open, the market first and then the diamond shop.
		Do ("key escape");
		Assert.False (Shown ("MarketPanel"));
		Do ("click DiamondShop");
		Assert.True (Shown ("DiamondPanel"));
		Do ("key escape");
		Assert.False (Shown ("DiamondPanel"));
		Assert.DoesNotContain ("Error", Log);
	}

	[Fact]
	public void AdsShowHideAndReload () {
		Load ("Menu");
		Do ("click HideBanner");
		Assert.False (GoogleMobileAdsScript.bannerView.shown);

		Do ("click ShowInterstitial");
		// Showing the interstitial logs opened, then closed, then a fresh load, so another
		// interstitial is ready afterwards.
		Assert.Contains ("HandleInterstitialOpened event received\nHandleInterstitialClosed event received\nHandleInterstitialLoaded event received.", Log);
		Assert.True (GoogleMobileAdsScript.interstitial.IsLoaded ());

		Do ("click ShowRewardVideo");
		// The rewarded video pays 10 coins and is loaded again afterwards.
		Assert.Contains ("HandleRewardBasedVideoRewarded event received for 10 coins", Log);
		Assert.True (GoogleMobileAdsScript.rewardBasedVideo.IsLoaded ());
	}

	[Fact]
	public void MenuReloadLeavesOneBannerAndOneRewardHandler () {
		Load ("Menu");
		// Hiding through the second load's instance also hides the first banner object, so a
		// reload does not leave a second banner showing.
		BannerView first = GoogleMobileAdsScript.bannerView;
		Load ("Menu");
		GoogleMobileAdsScript.instance.HideBanner ();
		Assert.False (first.shown);

		GoogleMobileAdsScript.instance.ShowRewardBasedVideo ();
		// After two menu loads, one reward still logs a single rewarded event, so only one handler
		// is attached.
		Assert.Single (Regex.Matches (Log, "HandleRewardBasedVideoRewarded"));
	}

	[Fact]
	public void AdWithoutUnitIdFailsThroughItsHandler () {
		Load ("Menu");
		// An empty unit id makes the request fail through the failed-to-load handler, and a later
		// show only logs that the ad is not ready.
		GoogleMobileAdsScript.instance.interstitial_Adr = "";
		GoogleMobileAdsScript.instance.RequestInterstitial ();

		Assert.Contains ("HandleInterstitialFailedToLoad event received with message: no ad unit id was given", Log);
		Do ("click ShowInterstitial");
		Assert.Contains ("Interstitial is not ready yet.", Log);
	}
}
