/*
 * Checks the menu: the intro and its button effects, the exit dialog, the rate button, the
 * one-time ad setup and the task particles with voices. Most checks read the lines the ad, store
 * and sound calls print.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void TheIntroEndsWithButtonEffectsAndPlayKeepsVoicesAndParticles ()
	{
		Run ("wait 4.8");
		// ButtonEffect appears between 4.8 and 5.2 seconds, once the towcar and title have reached
		// their places.
		Assert.Null (Find ("playbtn").GetComponent<ButtonEffect> ());
		Run ("wait 0.4");
		// Comparing ToString output checks the positions to Vector3's two-decimal format.
		Assert.Equal ("(-1.12, -2.14, 0)", At ("towcar").ToString ());
		Assert.Equal ("(-2.72, 0.99, 0)", At ("title").ToString ());
		Assert.NotNull (Find ("playbtn").GetComponent<ButtonEffect> ());
		Assert.NotNull (Find ("ratebtn").GetComponent<ButtonEffect> ());
		Assert.True (Find ("bgsound").GetComponent<AudioSource> ().isPlaying);
		Run ("tap playbtn");
		Assert.Equal (1, Application.loadedLevel);
		// Loading level 1 removes bgsound, but the voice and particle objects are still found
		// afterwards.
		Assert.Null (Find ("bgsound"));
		Assert.NotNull (Find ("voice5"));
		Assert.NotNull (Find ("finaltaskparticles6"));
		Assert.NotNull (Find ("fixnewpar"));
	}

	[Fact]
	public void TheExitDialogComesInGoesOutRatesAndQuits ()
	{
		// wait 0.5 lets the dialog slide in to x 0, and a tap on ratebtn behind it must not open
		// the store.
		Run ("key Escape", "wait 0.5", "tap ratebtn");
		Assert.Equal (0, At ("ExitDialog").x);
		Assert.True (GameManager.Instance.b_ExitDialogEnable);
		Assert.False (ButtonOn ("playbtn") || ButtonOn ("ratebtn"));
		Assert.DoesNotContain ("opens", Printed ());
		Run ("tap nobtn", "wait 0.5");
		// nobtn slides the dialog back out to x 10 and turns the menu buttons on again.
		Assert.Equal (10, At ("ExitDialog").x);
		Assert.False (GameManager.Instance.b_ExitDialogEnable);
		Assert.True (ButtonOn ("playbtn") && ButtonOn ("ratebtn"));
		// dialogratebtn opens the store and closes the dialog as well.
		Run ("key Escape", "wait 0.5", "tap dialogratebtn", "wait 0.5");
		Assert.Contains ("opens market://details?id=com.example.carbuilder", Printed ());
		Assert.Equal (10, At ("ExitDialog").x);
		Assert.True (ButtonOn ("playbtn") && ButtonOn ("ratebtn"));
		// yesbtn quits, and the tap on playbtn that follows must leave level 0 loaded.
		Run ("key Escape", "wait 0.5", "tap yesbtn", "tap playbtn");
		Assert.Contains ("the game quits", Printed ());
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void RateUsOpensTheStorePageUnlessTheDialogIsOpen ()
	{
		Run ("wait 0.1", "tap ratebtn");
		Assert.Contains ("opens market://details?id=com.example.carbuilder", Printed ());
		GameManager.Instance.b_ExitDialogEnable = true;
		TsAdsManager.RateUs ();
		Assert.DoesNotContain ("opens", Printed ());
	}

	[Fact]
	public void AdsAreSetUpOnceForChildrenAndFallBackToTheInterstitial ()
	{
		// Setup output appears within the first 0.1 seconds of the menu.
		Run ("wait 0.1");
		string setup = Printed ();
		Assert.Contains ("banner banner-placeholder loads, child-directed: True\nbanner banner-placeholder shown at Bottom\n", setup);
		Assert.Contains ("interstitial interstitial-placeholder loads, child-directed: True\n", setup);
		Assert.Contains ("Chartboost interstitial cached at Default\n", setup);
		Application.LoadLevel (0);
		Run ("wait 0.1");
		// Reloading the menu must not set the banner up a second time.
		Assert.DoesNotContain ("banner", Printed ());
		TsAdsManager.ShowUnityAd ();
		TsAdsManager.HideAdmob ();
		TsAdsManager.VisibleAdmob ();
		TsAdsManager.ShowChartboost ();
		TsAdsManager.LoadMoreFun ();
		// Each call prints one line in call order; ShowUnityAd shows the plain interstitial.
		Assert.Equal ("interstitial interstitial-placeholder shown\nbanner banner-placeholder hidden\nbanner banner-placeholder shown at Bottom\n"
			+ "Chartboost interstitial shown at Default\nopens market://search?q=pub:Example Publisher A\n", Printed ());
		GameManager.Instance.b_ExitDialogEnable = true;
		TsAdsManager.LoadMoreFun ();
		// While the exit dialog is open, LoadMoreFun prints nothing.
		Assert.Empty (Printed ());
	}

	[Fact]
	public void OtherGenresAskForPlainAdsAndTheBannerCanGoOnTop ()
	{
		TsAdsManager ads = Find ("TsAdsManager").GetComponent<TsAdsManager> ();
		// The genre and banner position are set before the first frame, because the setup reads
		// them then.
		ads.GameGenre = GameType.Game3D;
		ads.BannerPosition = AMPosition.Top;
		Run ("wait 0.1");
		string setup = Printed ();
		Assert.Contains ("banner banner-placeholder loads, child-directed: False\nbanner banner-placeholder shown at Top\n", setup);
		Assert.Contains ("interstitial interstitial-placeholder loads, child-directed: False\n", setup);
	}

	[Fact]
	public void TaskParticlesPlayWithAVoice ()
	{
		Level (3);
		MainMenu.taskParticle ();
		string task = Printed ();
		for (int i = 1; i <= 6; i++)
			Assert.Contains ("particles particle" + i + " play", task);
		// The pattern accepts any of voice1 to voice5, since the test does not fix which voice
		// plays.
		Assert.Matches ("sound voice[1-5] plays", task);
		MainMenu.taskCompleteParticle ();
		string complete = Printed ();
		for (int i = 1; i <= 6; i++)
			Assert.Contains ("particles finaltaskparticles" + i + " play", complete);
		Assert.Matches ("sound voice[1-5] plays", complete);
		MainMenu.taskafterattachParts ();
		// With ^ and $, the output must be exactly the voice line followed by fixnewpar.
		Assert.Matches ("^sound voice[1-5] plays\nparticles fixnewpar play\n$", Printed ());
	}
}
