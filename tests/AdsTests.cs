/*
 * xUnit checks of TsAdsManager, each built through Program.ads and started with one frame. They
 * cover which ad objects the first manager sets up and how a later one leaves them, the fallback
 * when Unity Ads is unsupported, showing and hiding, and when RateUs and LoadMoreFun open an
 * address. The constructor puts back every static the tests read, since that state outlives each
 * test instance.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests {

	public AdsTests () {
		Host.Reset();
		// Cleared so the manager built next goes through its setup.
		TsAdsManager.FirstTimeFlag = false;
		Advertisement.isSupported = true;
		Advertisement.gameId = null;
		Advertisement.shown = 0;
		Chartboost.cached.Clear();
		Chartboost.shown.Clear();
		Application.lastURL = null;
		GameManager.Instance.b_ExitDialogEnable = false;
	}

	static void start (AMPosition position, GameType genre, AccountName account) {
		Program.ads(position, genre, account);
		Host.Frame(Program.dt);
	}

	[Fact]
	public void TheFirstManagerSetsUpEveryAdAndALaterOneNothing () {
		start(AMPosition.Top, GameType.Game2D, AccountName.JalvaNex);
		GoogleMobileAds.Api.BannerView banner = TsAdsManager.banner;
		Assert.Equal("banner-id", banner.adUnitId);
		Assert.Equal(GoogleMobileAds.Api.AdPosition.Top, banner.position);
		Assert.True(banner.loaded.childDirected);
		Assert.True(banner.shown);
		Assert.Equal("interstitial-id", TsAdsManager.interstitial.adUnitId);
		Assert.True(TsAdsManager.interstitial.loaded.childDirected);
		Assert.Equal("unity-id", Advertisement.gameId);
		Assert.Single(Chartboost.cached);
		// A second manager with every setting changed leaves the same BannerView and a single
		// cached Chartboost location.
		start(AMPosition.Bottom, GameType.Game3D, AccountName.RenbeBex);
		Assert.Same(banner, TsAdsManager.banner);
		Assert.Single(Chartboost.cached);
	}

	[Fact]
	public void ABottomBanner3DRequestsAndNoUnityAdsFallBackToAdMob () {
		// Unsupported, Unity Ads is never initialized, gameId stays null, and ShowUnityAd shows
		// the AdMob interstitial instead.
		Advertisement.isSupported = false;
		start(AMPosition.Bottom, GameType.Game3D, AccountName.JalvaNex);
		Assert.Equal(GoogleMobileAds.Api.AdPosition.Bottom, TsAdsManager.banner.position);
		Assert.False(TsAdsManager.banner.loaded.childDirected);
		Assert.False(TsAdsManager.interstitial.loaded.childDirected);
		Assert.Null(Advertisement.gameId);
		TsAdsManager.ShowUnityAd();
		Assert.Equal(0, Advertisement.shown);
		Assert.Equal(1, TsAdsManager.interstitial.shown);
	}

	[Fact]
	public void ShowingAndHiding () {
		start(AMPosition.Top, GameType.Game2D, AccountName.JalvaNex);
		TsAdsManager.ShowUnityAd();
		Assert.Equal(1, Advertisement.shown);
		Assert.Equal(0, TsAdsManager.interstitial.shown);
		TsAdsManager.ShowAdmobInterstitial();
		Assert.Equal(1, TsAdsManager.interstitial.shown);
		TsAdsManager.HideAdmob();
		Assert.False(TsAdsManager.banner.shown);
		TsAdsManager.VisibleAdmob();
		Assert.True(TsAdsManager.banner.shown);
		TsAdsManager.ShowChartboost();
		Assert.Same(CBLocation.Default, Assert.Single(Chartboost.shown));
	}

	[Fact]
	public void RateUsOpensTheStorePageUnlessTheExitDialogIsUp () {
		start(AMPosition.Top, GameType.Game2D, AccountName.JalvaNex);
		TsAdsManager.RateUs();
		// The store address is built from GooglePackage.
		Assert.Equal("market://details?id=com.example.puzzle", Application.lastURL);
		Application.lastURL = null;
		GameManager.Instance.b_ExitDialogEnable = true;
		TsAdsManager.RateUs();
		Assert.Null(Application.lastURL);
	}

	[Fact]
	public void MoreGamesOpensThePublisherOfAKnownAccountOnly () {
		start(AMPosition.Top, GameType.Game2D, AccountName.GarleTec);
		TsAdsManager.LoadMoreFun();
		Assert.Equal("market://search?q=pub:Sample Publisher B", Application.lastURL);
		Application.lastURL = null;
		GameManager.Instance.b_ExitDialogEnable = true;
		TsAdsManager.LoadMoreFun();
		Assert.Null(Application.lastURL);
		// The dialog is cleared and the flag reset, so the next manager sets up again and a null
		// lastURL can come only from the account; 7 lies past the seven named accounts, 0 to 6.
		GameManager.Instance.b_ExitDialogEnable = false;
		TsAdsManager.FirstTimeFlag = false;
		start(AMPosition.Top, GameType.Game2D, (AccountName)7);
		TsAdsManager.LoadMoreFun();
		Assert.Null(Application.lastURL);
	}
}
