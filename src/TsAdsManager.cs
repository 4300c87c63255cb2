/*
 * Sets up ad providers once per run and offers static calls to show banners, interstitials, video
 * ads and store links. Only on the first Start are inspector values copied into static fields, and
 * then the banner, interstitial, Unity Ads and Chartboost are set up in that order. The static
 * show and link methods read those copied fields and the banner and interstitial objects, so they
 * depend on that first Start having run.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.Advertisements;

public class TsAdsManager : MonoBehaviour
{
	#region Variable Deceleration

	[Header("Google Ad Id's")]

	public string PSBannerID = string.Empty;

	[Space(8)]
	public string PSInterstitialID = string.Empty;

	[Space(8)]
	public string PSUnityID = string.Empty;

	[Space(20)]
	public string GooglePackage = string.Empty;

	[Header("Apple Ad Id's")]

	[Space(8)]
	public string APBannerID = string.Empty;

	[Space(8)]
	public string APInterstitialID = string.Empty;

	[Space(8)]
	public string APUnityID = string.Empty;

	[Space(8)]
	public string AppleURL = string.Empty;

	[Space(20)]
	public AMPosition BannerPosition;

	[Space(20)]
	public AccountName GameAccount;

	[Space(20)]
	public GameType GameGenre;

	public bool IOSBannerTest;

	/// <summary>
	/// Static copies of inspector settings, filled on the first Start so that the static methods
	/// can read them.
	/// </summary>
	private static string AMInterstitialLoc;
	private static string AndroidUnityIDLoc;
	private static string IOSUnityIDLoc;
	private static string AppleUrlLoc;
	private static string BannerPosLoc;
	private static string GooglePackageLoc;
	private static string AccountNameLoc;
	private static string GameGenreLoc;
	private static bool BannerTestLoc;

	/// <summary>
	/// Static, so the setup in Start runs once across all instances of this component.
	/// </summary>
	public static bool FirstTimeFlag;

    public static GoogleMobileAds.Api.BannerView banner;
    public static GoogleMobileAds.Api.InterstitialAd interstitial;	
	
	private static string AMBannerLoc=null;
	
	#endregion

	#region Initialize

	// Use this for initialization
	void Start ()
	{
		if (!FirstTimeFlag) {
			FirstTimeFlag = true;
		// Enum values are kept as their names; the banner position, request and store-link
		// branches compare against these strings.
		BannerPosLoc = BannerPosition.ToString();
		AccountNameLoc = GameAccount.ToString ();
		GameGenreLoc = GameGenre.ToString();
		AMBannerLoc=PSBannerID;
		AMInterstitialLoc= PSInterstitialID;
		AndroidUnityIDLoc=PSUnityID;
		GooglePackageLoc = GooglePackage;
		InitializeAdmobBanner();
		InitializeAdmobInterstitial();
		InitializeUnityAds();
		InitializeChartboost();
		}
	}
		
	private static void InitializeAdmobBanner()
	{
		// Any position other than Top puts the banner at the bottom.
		if(BannerPosLoc.Equals("Top"))
		{
            banner = new GoogleMobileAds.Api.BannerView(AMBannerLoc, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
		}
		else
		{
            banner = new GoogleMobileAds.Api.BannerView(AMBannerLoc, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);
		}
        banner.LoadAd(createAdRequest());
        banner.Show();
	}
	
	public static void InitializeAdmobInterstitial()
	{
        interstitial = new GoogleMobileAds.Api.InterstitialAd(AMInterstitialLoc);
        interstitial.LoadAd(createAdRequest());
	}
	
	public static void ShowAdmobInterstitial()
	{
		interstitial.Show();
	}
	
	private static GoogleMobileAds.Api.AdRequest createAdRequest()
	{
		// Game2D requests mark the ad as child-directed; Game3D and any other genre send a plain
		// request.
		if(GameGenreLoc.Equals("Game2D"))
		{
			return new GoogleMobileAds.Api.AdRequest.Builder()
				.TagForChildDirectedTreatment(true)
				.Build();
		}
		else if (GameGenreLoc.Equals("Game3D"))
		{
			return new GoogleMobileAds.Api.AdRequest.Builder().Build();
		}
		else 
		{
			return new GoogleMobileAds.Api.AdRequest.Builder().Build();
		}
	}
		
	public static void VisibleAdmob()
	{
        banner.Show();
	}
	public static void HideAdmob()
	{
        banner.Hide();
	}
			
	#endregion
			
	#region UnityAd Methods	 //Video Integration
		
	public void InitializeUnityAds() 
	{
		if(Advertisement.isSupported)
		{
		Advertisement.Initialize(AndroidUnityIDLoc);
		}
	}
				
	public static void ShowUnityAd()
	{
		// Falls back to the AdMob interstitial when no Unity video ad is ready.
		if(Advertisement.IsReady())
		{
		Advertisement.Show();
		}
		else
		{
			ShowAdmobInterstitial();
		}
	}
			
	#endregion
	
	#region ChartBoost

	void InitializeChartboost()
	{
        // Caches the default-location Chartboost interstitial so that ShowChartboost can display
        // it.
        Chartboost.cacheInterstitial(CBLocation.Default);
	}	
			
	public static void ShowChartboost()
	{
        Chartboost.showInterstitial(CBLocation.Default);
	}
			
	#endregion

	#region Utility Methods

	public static void RateUs()
	{
		// Does nothing while the exit dialog flag is set; otherwise opens the store page for the
		// package copied in Start.
		if(!GameManager.Instance.b_ExitDialogEnable)
		Application.OpenURL("market://details?id="+GooglePackageLoc);
	}

	public static void LoadMoreFun()
	{
		if(!GameManager.Instance.b_ExitDialogEnable)
		{
		// Matches the account name copied in Start to one store search; a name not listed opens
		// nothing.
		if(AccountNameLoc.Equals("JalvaNex"))
		{
			Application.OpenURL("market://search?q=pub:Sample Publisher A");
		}
		else if(AccountNameLoc.Equals("GarleTec"))
		{
			Application.OpenURL("market://search?q=pub:Sample Publisher B");
		}
		else if(AccountNameLoc.Equals("BrameFen"))
		{
			Application.OpenURL("market://search?q=pub:Sample Publisher C");
		}
		else if(AccountNameLoc.Equals("TalriZa"))
		{
			Application.OpenURL("market://search?q=pub:Sample Publisher D");
		}
		else if(AccountNameLoc.Equals("BrataLio"))
		{
			Application.OpenURL("market://search?q=pub:Sample Publisher E");
		}
		else if(AccountNameLoc.Equals("SelvaLin"))
		{
			Application.OpenURL("market://search?q=pub:Sample Publisher F");
		}
		else if(AccountNameLoc.Equals("RenbeBex"))
		{
			Application.OpenURL("market://search?q=pub:Sample Publisher G");
		}
		}
	}

	#endregion

}
