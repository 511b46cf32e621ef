/*
 * Runs scripted title-screen sessions and checks what they show, log, count and open. Each Session
 * takes command-line style options such as platform, language, screen, seed, device and saved
 * prefs, then plays steps like waits, taps, backgrounding and quitting. Assertions read the most
 * recently shown objects, analytics counters, the main camera rectangle and the text each step
 * returns.
 */
using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void LoadingHoldsTenSecondsThenAcceptsButtons()
	{
		Session s = new Session("--language", "English");
		Assert.False(Session.Shown("PlayingCaution"));
		// At five seconds the loading screen still blocks input, so this tap opens nothing.
		s.Do("wait 5", "tap Other");
		Assert.True(Session.Find("NowLoading").activeSelf);
		Assert.False(Session.Shown("select_Other"));
		// Five plus six gives eleven seconds, past the ten-second hold, so loading is gone and
		// taps now work.
		s.Do("wait 6");
		Assert.Null(Session.Find("NowLoading"));
		Assert.Null(Session.Find("PlayingCaution"));
		Assert.Equal(1, Session.Counters.AnTitle_Init);
		Assert.Equal(new Rect(0f, 0f, 1f, 1f), Camera.main.rect);
		s.Do("tap Other");
		Assert.True(Session.Shown("select_Other"));
	}

	[Fact]
	public void CameraIsLetterboxedOnAWiderScreen()
	{
		new Session("--screen", "1536x2048").Do("wait 0.1");
		// The width of 0.8889 leaves 0.1111 of the screen unused, split evenly into 0.0556 on each
		// side.
		Assert.Equal(0.0556f, Camera.main.rect.x, 3);
		Assert.Equal(0.8889f, Camera.main.rect.width, 3);
	}

	[Fact]
	public void OtherAppsShowsAnInterstitialEarlyAndAVideoLater()
	{
		Session s = new Session("--platform", "Android");
		string early = s.Do("wait 11", "tap Other");
		Assert.Contains("Interstitial ad shown", early);
		Assert.True(Session.Shown("select_Other"));
		// The selection panel closes by itself once the early interstitial has run about two
		// seconds.
		s.Do("wait 2.1");
		Assert.False(Session.Shown("select_Other"));
		// The ad result is static, so the finally block restores Finished and keeps later tests
		// from seeing a skipped video.
		UnityEngine.Advertisements.Advertisement.Result = UnityEngine.Advertisements.ShowResult.Skipped;
		string late;
		try { late = s.Do("wait 50", "tap Other"); }
		finally { UnityEngine.Advertisements.Advertisement.Result = UnityEngine.Advertisements.ShowResult.Finished; }
		Assert.Contains("♪ SoundTitleManager plays TitleSE0", late);
		Assert.Contains("Video ad shown", late);
		Assert.Equal(1, Session.Counters.AnTitle_UnityAds);
		Assert.Equal(1, Session.Counters.AnTitle_UnityAds_OnSkipped);
		Assert.Equal(1, Session.Counters.AnTitle_OtherApp_Page);
	}

	[Theory]
	[InlineData("Android", "Japanese", "OpenURL: https://store.example/Title_CaldatixLogo_AURL")]
	[InlineData("IPhonePlayer", "Japanese", "OpenURL: https://store.example/Title_CaldatixLogo_iURL_JP")]
	[InlineData("IPhonePlayer", "English", "OpenURL: https://store.example/Title_CaldatixLogo_iURL_US")]
	[InlineData("LinuxPlayer", "Japanese", null)]
	public void LogoOpensTheStoreOfThePlatform(string platform, string language, string opened)
	{
		string output = new Session("--platform", platform, "--language", language).Do("wait 11", "tap Logo");
		if (opened == null) Assert.DoesNotContain("OpenURL", output);
		else Assert.Contains(opened, output);
	}

	[Fact]
	public void ComingBackShowsAnInterstitialHalfTheTime()
	{
		// Seed 3 fixes the random draw at 1, the branch that shows an interstitial after returning
		// from the background.
		Session s = new Session("--platform", "Android", "--seed", "3");
		s.Do("wait 11", "tap Other");
		Assert.True(Session.Shown("select_Other"));
		string output = s.Do("background 5");
		Assert.Equal(1, Session.Counters.AnTitle_BackGo);
		Assert.Contains("Rand:1", output);
		Assert.Contains("Interstitial ad shown", output);
		Assert.False(Session.Shown("select_Other"));
	}

	[Theory]
	[InlineData("Android", "Pixel", "i-mobile show a_imobile_banner_sid Banner", "registerFullScreen a_imobile_interstitial_pid")]
	[InlineData("IPhonePlayer", "iPhone", "i-mobile show i_imobile_banner_sid Banner", "registerFullScreen i_imobile_interstitial_pid")]
	[InlineData("IPhonePlayer", "iPad", "i-mobile show i_ipad_banner_sid Board", null)]
	public void FirstLaunchRegistersTheBanners(string platform, string device, string banner, string fullScreen)
	{
		string output = new Session("--platform", platform, "--device", device).Started;
		Assert.Contains(banner, output);
		if (fullScreen == null) Assert.DoesNotContain("registerFullScreen", output);
		else Assert.Contains(fullScreen, output);
	}

	[Fact]
	public void NewGameClearsTheSaveAndLoadGameKeepsIt()
	{
		Session first = new Session();
		first.IntoGame();
		first.Do(Play.Items);
		first.Do("tap icon_options", "tap Save", "quit");

		// Reusing the first session's prefs carries its saved progress into the next run.
		Session loaded = new Session("--prefs", first.Prefs);
		loaded.IntoGame("LoadGame");
		Assert.True(Session.Shown("itemget1"));
		Assert.True(Session.Field<bool>("Prog_Item_Loupe_Flag"));
		loaded.Do("quit");

		// Entering without LoadGame starts fresh, so the saved item is gone despite the same
		// prefs.
		Session fresh = new Session("--prefs", first.Prefs);
		fresh.IntoGame();
		fresh.Do("wait 0.1");
		Assert.False(Session.Shown("itemget1"));
	}
}
