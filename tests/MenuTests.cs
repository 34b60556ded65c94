// The main menu, with the ads, links and store stand-ins.
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void OpeningLoadsAdsPlaysHorseThenGorillaShow()
	{
		// A stored failure count of 3 shows that opening the menu resets it to 0.
		PlayerPrefs.SetInt("Fail_ads", 3);
		Scenes.MainMenu();
		Engine.Step();
		// On the first step the output holds exactly these four lines, in this order: analytics,
		// then the banner, then both interstitials loading.
		Assert.Equal(new[] { "[analytics] started", "[ad] banner banner-unit-placeholder shown at BOTTOM",
			"[ad] interstitial interstitial-on-start-placeholder loaded", "[ad] interstitial interstitial-on-gameplay-end-placeholder loaded" }, Engine.Output);
		Assert.Equal(0, PlayerPrefs.GetInt("Fail_ads"));
		// The horse sound comes between 3.9 and 4.1 seconds; three seconds later the gorilla is
		// jumping with its clips queued in order, and its Idle clip loops.
		Engine.Run(3.9f);
		Assert.False(Said("[sound] horse"));
		Engine.Run(0.2f);
		Assert.True(Said("[sound] horse"));
		Engine.Run(3);
		Animation gorilla = Get("Gorilla").animation;
		Assert.Equal("Jump_Attack2", gorilla.clip);
		Assert.Equal(new[] { "Attack2", "Idle2", "Clean2", "Idle2", "Hiss", "Idle" }, gorilla.queued);
		Assert.Equal(WrapMode.Loop, gorilla["Idle"].wrapMode);
	}

	[Fact]
	public void AdsRemovedLoadNoAdAndShowNone()
	{
		// With the remove-ads setting already stored, no line starting with "[ad]" appears, even
		// after Play is tapped.
		PlayerPrefs.SetInt(GameConstants.remove_Ads_Preference_Tag, 1);
		Scenes.MainMenu();
		Engine.Step();
		Tap("PlayButton");
		Assert.DoesNotContain(Engine.Output, line => line.StartsWith("[ad]"));
		Assert.True(Said("[level] Level Selection"));
	}

	[Fact]
	public void PlayShowsTheStartAdClicksAndLoadsLevelSelection()
	{
		Scenes.MainMenu();
		Engine.Step();
		// The output is cleared first, so the comparison holds only what the Play tap produced:
		// the ad, two clicks and the level load.
		Engine.Output.Clear();
		Tap("PlayButton");
		Assert.Equal(new[] { "[ad] interstitial interstitial-on-start-placeholder shown", "[sound] click", "[sound] click", "[level] Level Selection" }, Engine.Output);
		Assert.Equal("Level Selection", Application.loadedLevelName);
	}

	[Fact]
	public void MoreAppsAndFeedbackOpenTheirLinks()
	{
		Scenes.MainMenu();
		Engine.Step();
		Engine.Output.Clear();
		Tap("MoreAppsButton");
		// More Apps makes two clicks before its link; Feedback makes only one.
		Assert.Equal(new[] { "[sound] click", "[sound] click", "[url] " + AGameUtils.moreAppsUrl }, Engine.Output);
		Engine.Output.Clear();
		Tap("FeedbackButton");
		Assert.Equal(new[] { "[sound] click", "[url] " + AGameUtils.feedbackMail }, Engine.Output);
	}

	[Fact]
	public void EscapeLocksTheMenuBehindTheExitDialog()
	{
		Scenes.MainMenu();
		Engine.Step();
		// Escape takes effect only on the next step, which opens the exit dialog and shows the
		// start interstitial.
		Engine.Key(KeyCode.Escape);
		Engine.Step();
		Assert.True(Get("ExitDialog").activeSelf);
		Assert.True(Said("[ad] interstitial interstitial-on-start-placeholder shown"));
		foreach(string button in new[] { "PlayButton", "MoreAppsButton", "FeedbackButton", "RemoveAdsButton", "RestoreButton" })
			Assert.False(Get(button).GetComponent<DialogButton>().enabled);
		Engine.Output.Clear();
		Tap("PlayButton");
		// While the exit dialog is open, the menu's buttons are disabled, so tapping Play adds
		// nothing to the output.
		Assert.Empty(Engine.Output);

		Tap("NoButton");
		Assert.False(Get("ExitDialog").activeSelf);
		Assert.True(Get("PlayButton").GetComponent<DialogButton>().enabled);
		Assert.True(Get("RestoreButton").GetComponent<DialogButton>().enabled);

		// A second Escape reopens the dialog so that Yes can be tested, and Yes ends in a quit.
		Engine.Key(KeyCode.Escape);
		Engine.Step();
		Tap("YesButton");
		Assert.True(Said("[quit]"));
	}

	[Fact]
	public void TheStoreAnswersUnpaidUnlessATestMakesItPay()
	{
		Scenes.MainMenu();
		Engine.Step();
		Tap("RemoveAdsButton");
		Tap("RestoreButton");
		// By default the store answers "unpaid", so the stored flag stays 0 and the Remove Ads
		// button stays visible.
		Assert.True(Said("[store] purchase removeAds: unpaid"));
		Assert.True(Said("[store] restore: unpaid"));
		Assert.Equal(0, PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs));
		Assert.True(Get("RemoveAdsButton").activeSelf);

		Get("Store").GetComponent<PurchaseHandler>().AnswerPaid();
		Tap("RestoreButton");
		// Once the store is set to pay, the restore stores the flag at once, but the button is
		// hidden only on the following step.
		Assert.Equal(1, PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs));
		Engine.Step();
		Assert.False(Get("RemoveAdsButton").activeSelf);
	}
}
