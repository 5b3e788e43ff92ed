using UnityEngine;

public class TsAdsManager : MonoBehaviour
{
	[Header("Google Ad Id's")]
	public string PSBannerID=string.Empty;
	[Space(8)]
	public string PSInterstitialID=string.Empty;
	[Space(8)]
	public string PSUnityID=string.Empty;
	[Space(20)]
	public string GooglePackage=string.Empty;
	
	[Header("Apple Ad Id's")]
	[Space(8)]
	public string APBannerID=string.Empty;
	[Space(8)]
	public string APInterstitialID=string.Empty;
	[Space(8)]
	public string APUnityID=string.Empty;
	[Space(8)]
	public string AppleURL=string.Empty;

	[Space(20)]
	public AMPosition BannerPosition;
	[Space(20)]
	public AccountName GameAccount;
	
	[Space(20)]
	public GameType GameGenre;
	public bool IOSBannerTest;

	/// <summary>
	/// Static copies of the Inspector values so the static show and hide methods work after this
	/// object is gone.
	/// </summary>
	static string AMInterstitialLoc,AndroidUnityIDLoc,IOSUnityIDLoc,AppleUrlLoc,BannerPosLoc,GooglePackageLoc,AccountNameLoc,GameGenreLoc;

	static string AMBannerLoc=null;
	static bool BannerTestLoc;
	/// <summary>
	/// Static, so only the first Start in the app session sets up ads; later instances in new
	/// scenes skip it.
	/// </summary>
	public static bool FirstTimeFlag=false;
	
	public static GoogleMobileAds.Api.BannerView banner;
	public static GoogleMobileAds.Api.InterstitialAd interstitial;
	
	void Start()
	{
		if (!FirstTimeFlag) {
			FirstTimeFlag = true;
				
			BannerPosLoc = BannerPosition.ToString ();
			AccountNameLoc = GameAccount.ToString ();
			GameGenreLoc = GameGenre.ToString ();

#if UNITY_IOS
			AMBannerLoc = APBannerID;
			AMInterstitialLoc = APInterstitialID;
#else
			AMBannerLoc = PSBannerID;
			AMInterstitialLoc = PSInterstitialID;
#endif
			AndroidUnityIDLoc = PSUnityID;
			IOSUnityIDLoc = APUnityID;
			AppleUrlLoc = AppleURL;
			GooglePackageLoc = GooglePackage;
			
			InitializeAdmobBanner ();
			InitializeAdmobInterstitial ();
			
			InitializeUnityAds ();
			
			InitializeChartboost ();
		}
	}
	
	static void InitializeAdmobBanner ()
	{
		// Any position other than "Top" puts the banner at the bottom.
		if (BannerPosLoc.Equals ("Top")) {
			banner = new GoogleMobileAds.Api.BannerView (AMBannerLoc, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
				
		} else {
			banner = new GoogleMobileAds.Api.BannerView (AMBannerLoc, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);
		}
			
		banner.LoadAd (createAdRequest ());
		banner.Show ();
	}
	
	public static void InitializeAdmobInterstitial ()
	{
		interstitial = new GoogleMobileAds.Api.InterstitialAd (AMInterstitialLoc);
		interstitial.LoadAd (createAdRequest ());
	}

	/// <summary>
	/// Will throw if called before InitializeAdmobInterstitial has created the ad.
	/// </summary>
	public static void ShowAdmobInterstitial ()
	{
		interstitial.Show ();
	}

	static GoogleMobileAds.Api.AdRequest createAdRequest ()
	{
		// Only the 2D genre marks requests as child-directed; every other genre sends a plain
		// request.
		if (GameGenreLoc.Equals ("Game2D")) {
				
			return new GoogleMobileAds.Api.AdRequest.Builder ().TagForChildDirectedTreatment (true).Build ();
				
		} else if (GameGenreLoc.Equals ("Game3D")) {
				
			return new GoogleMobileAds.Api.AdRequest.Builder ().Build ();
				
		} else {
				 
			return  new GoogleMobileAds.Api.AdRequest.Builder ().Build ();
		}
	}

	public static void VisibleAdmob ()
	{
		banner.Show ();
	}
	
	public static void HideAdmob ()
	{
		banner.Hide ();
	}

	public void InitializeUnityAds ()
	{
		string AppID = null;
#if UNITY_IOS
		AppID = IOSUnityIDLoc;
#else
		AppID = AndroidUnityIDLoc;
#endif
			
		// Initialization is skipped on platforms where Unity Ads is not supported.
		if (UnityEngine.Advertisements.Advertisement.isSupported) {
			UnityEngine.Advertisements.Advertisement.Initialize (AppID);
		}
	}

	public static void ShowUnityAd ()
	{
		// Falls back to the AdMob interstitial when no Unity ad is ready.
		if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
			UnityEngine.Advertisements.Advertisement.Show ();
				
		} else {
			ShowAdmobInterstitial ();
		}
	}

	void InitializeChartboost ()
	{
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
	}

	public static void ShowChartboost ()
	{
		ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
	}
	
	public static void RateUs ()
	{
		// Store links do nothing while the exit dialog is open.
		if (!GameManager.Instance.b_ExitDialogEnable)
#if UNITY_IOS
			Application.OpenURL (AppleUrlLoc);
#else
			Application.OpenURL ("market://details?id=" + GooglePackageLoc);
#endif
	}

	public static void LoadMoreFun ()
	{
		if (!GameManager.Instance.b_ExitDialogEnable) {
			
			// Picks the store search for the account set in the Inspector; an unknown account
			// opens nothing.
			if (AccountNameLoc.Equals ("JalvaNex")) 
				Application.OpenURL ("market://search?q=pub:Example Publisher A");
			else if (AccountNameLoc.Equals ("GarleTec")) 
				Application.OpenURL ("market://search?q=pub:Example Publisher B");
			else if (AccountNameLoc.Equals ("BrameFen")) 
				Application.OpenURL ("market://search?q=pub:Example Publisher C");
			else if (AccountNameLoc.Equals ("TalriZa")) 
				Application.OpenURL ("market://search?q=pub:Example Publisher D");
			else if (AccountNameLoc.Equals ("BrataLio")) 
				Application.OpenURL ("market://search?q=pub:Example Publisher E");
			else if (AccountNameLoc.Equals ("SelvaLin")) 
				Application.OpenURL ("market://search?q=pub:Example Publisher F");
			else if (AccountNameLoc.Equals ("RenbeBex")) 
				Application.OpenURL ("market://search?q=pub:Example Publisher G");
		}
	}
}
