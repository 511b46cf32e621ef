using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class GameTests
{
	static Session Game(params string[] args)
	{
		Session s = new Session(args);
		s.IntoGame();
		return s;
	}

	[Fact]
	public void StartBuildsHiddenViewsAndTheOpeningLeadsToViewZero()
	{
		Session s = new Session();
		string start = s.Do("wait 11", "tap NewGame", "wait 1");
		Assert.Equal(1, EngineLoop.Scene().Count(o => o.name == "AdMobManager(Clone)"));
		Assert.Equal(53, EngineLoop.Scene().Count(o => o.name.StartsWith("View") && !o.activeSelf));
		Assert.True(Session.Find("Opening_jp").activeInHierarchy);
		Assert.DoesNotContain("BGM1", start);
		Assert.Contains("♪ SoundManager plays BGM1", s.Do("wait 0.6"));
		s.Do("tap Opening_jp");
		Assert.Null(Session.Find("Opening"));
		Assert.True(Session.Find("View0(Clone)").activeSelf);
		Assert.Equal(4.8f, Camera.main.orthographicSize);
	}

	[Fact]
	public void MovesRingAndReturnsOneOrTwoLevels()
	{
		Session s = Game();
		s.Do("tap move_view_9");
		Assert.Equal(9, Session.ViewSpot);
		Assert.False(Session.Any("View0(Clone)").activeSelf);
		s.Do("tap Return_view_9", "tap LBtn_view_0");
		Assert.Equal(5, Session.ViewSpot);
		s.Do("tap move_view_39", "tap move_view_42", "tap Return_view_42");
		Assert.Equal(39, Session.ViewSpot);
		s.Do("tap Return_view_39", "tap RBtn_view_5");
		Assert.Equal(0, Session.ViewSpot);
		s.Do(Play.Badge6);
		string refused = s.Do("tap move_view_6");
		Assert.Contains("♪ SoundManager plays SE0", refused);
		Assert.Equal(0, Session.ViewSpot);
	}

	[Fact]
	public void ItemsArePickedUpOnceAndHiddenEverywhere()
	{
		Session s = Game();
		s.Do(Play.Items);
		Assert.Equal(new[] { 0, 1, 1, 1, 1, 0 }, Session.Field<int[]>("ItemGet_Flag"));
		foreach (string item in new[] { "itemget1", "itemget2", "itemget3", "itemget4" }) Assert.True(Session.Shown(item));
		foreach (string not in new[] { "1_base1_2_MemoNot", "1_base1_2_SharpenerNot", "2_base2_2_MemoNot", "3_base3_2_PencilNot",
			"4_base4_2_MemoNot", "4_base4_2_SharpenerNot", "16_zoom10_2_MemoNot", "30_zoom24_2_LoupeNot" })
		{
			Assert.True(Session.Shown(not), not);
		}
		Assert.Contains("♪ SoundManager plays SE0", s.Do("tap 4_base4_2_MemoNot"));
		Assert.Contains("♪ SoundManager plays SE0", s.Do("tap 4_base4_2_SharpenerNot"));
	}

	[Fact]
	public void ItemWindowSharpensThePencilAndWritesTheMemo()
	{
		Session s = Game();
		s.Do(Play.Items);
		s.Do("tap itemget1", "tap itemget1");
		Assert.Equal(1, Session.Field<int>("ItemSelectBig_Flag"));
		Assert.Equal(4f, Session.Find("itemget1").transform.localScale.x);
		s.Do("tap itemget2", "tap itemget1", "wait 2.5");
		Assert.Equal(3, Session.Image("itemget1"));
		Assert.True(Session.Field<bool>("Prog_Item_PencilShaved_Flag"));
		s.Do("tap Return_view_4");
		Assert.False(Session.Field<bool>("ItemWindow_Flag"));
		Assert.Equal(-2.7f + 0.9f, Session.Find("itemget1").transform.position.x, 3);
		s.Do("tap itemget4", "tap itemget4", "tap itemget1", "tap itemget4", "wait 2.6");
		Assert.Equal(4, Session.Image("itemget4"));
		s.Do("tap itemget4");
		Assert.Equal(5, Session.Image("itemget4"));
		Assert.True(Session.Field<bool>("Prog_Gimmic_MemoFillBig_Flag"));
	}

	[Fact]
	public void BadgesCollectedInOrderOpenTheLock()
	{
		Session s = Game();
		s.Do(Play.Badge1);
		Assert.Equal(0, Session.ViewSpot);
		Assert.Equal(4, Session.Number("41_Number_4"));
		s.Do(Play.Join(Play.Badge2, Play.Badge3, Play.Badge4, Play.Badge5, Play.Badge6, Play.Badge7, Play.Badge8));
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, Session.Field<int[]>("Prog_Gimmic_BadgeGet_Flag"));
		Assert.All(Session.Field<bool[]>("Prog_Item_Badge_Flag"), Assert.True);
		Assert.True(Session.Field<bool>("Prog_Gimmic_BadgeCorrect_Flag"));
		Assert.True(Session.Shown("42_zoom36_2"));
		Assert.True(Session.Shown("40_zoom34_Exit"));
		Assert.False(Session.Shown("BadgeNot5"));
		Assert.Equal(0, Session.ViewSpot);
	}

	[Fact]
	public void LoupeOverlaysCloseOnTheFirstBackTapAndBoxesOpenOnce()
	{
		Session s = Game();
		s.Do(Play.Items);
		s.Do("tap itemget3", "tap RBtn_view_4", "tap move_view_52", "tap 52_3_Col");
		Assert.True(Session.Shown("52_zoom46_3"));
		s.Do("tap 52_2_Col", "tap Return_view_52");
		Assert.False(Session.Shown("52_zoom46_2"));
		Assert.False(Session.Shown("52_zoom46_3"));
		Assert.Equal(52, Session.ViewSpot);
		s.Do("tap Return_view_52", "tap RBtn_view_5", "tap move_view_10", "tap 10_2_Col");
		Assert.True(Session.Shown("10_zoom4_2"));
		s.Do("tap Return_view_10", "tap Return_view_10", "tap LBtn_view_0", "tap LBtn_view_5", "tap move_view_32", "tap move_view_34");
		Assert.Contains("SE21", s.Do("tap 34_zoom28_2"));
		Assert.True(Session.Shown("34_zoom28_2"));
		Assert.DoesNotContain("♪", s.Do("tap 34_zoom28_2"));
	}

	[Fact]
	public void BadgePanelGivesTheFirstEndingWhenCollectedOutOfOrder()
	{
		Session s = Game();
		s.Do(Play.Join(Play.Badge8, Play.Badge1, Play.Badge2, Play.Badge3, Play.Badge4, Play.Badge5, Play.Badge6, Play.Badge7));
		Assert.False(Session.Field<bool>("Prog_Gimmic_BadgeCorrect_Flag"));
		s.Do(Play.ToPanel);
		s.Do("tap 33_zoom27_2_Badge0");
		Assert.Equal(1, Session.Number("33_Number_0"));
		Assert.True(Session.Shown("BadgeNot1"));
		s.Do("tap 33_zoom27_2_Badge0");
		Assert.Equal(-1, Session.Field<int[]>("BadgeInputBtn")[0]);
		Assert.False(Session.Shown("BadgeNot1"));
		s.Do(Play.Place(4, 7, 5, 2, 8, 1, 6, 3));
		Assert.False(Session.Shown("itemget0") && Session.Field<int[]>("ItemGet_Flag")[0] == 1);
		s.Do("wait 1");
		Assert.Equal(30, Session.ViewSpot);
		Assert.Contains("[scene Ending]", s.Do("wait 5"));
	}

	[Fact]
	public void AfterTheSpotlightPhotosAndTheExitPadGiveTheSecondEnding()
	{
		Session s = Game();
		s.Do(Play.AllBadges);
		s.Do(Play.ToPanel);
		s.Do(Play.Place(4, 7, 1, 6, 3, 5, 2, 8));
		s.Do("wait 1.6");
		Assert.True(Session.Field<bool>("Prog_Gimmic_BadgeInput_Flag"));
		Assert.True(Session.Shown("42_zoom36_3"));
		Assert.True(Session.Shown("32_zoom26_2_BadgeClear"));
		s.Do(Play.Photos);
		Assert.Equal(new[] { 6, 1, 24, 2 }, Session.Field<int[]>("PaintingBtn"));
		Assert.True(Session.Shown("42_zoom36_4"));
		s.Do(Play.ExitPad);
		Assert.True(Session.Field<bool>("Prog_Gimmic_ExitPad_Flag"));
		s.Do("wait 1");
		Assert.Equal(40, Session.ViewSpot);
		Assert.True(Session.Shown("40_zoom34_2"));
		string ending = s.Do("wait 5");
		Assert.True(Session.Find("UI") == null);
		Assert.Contains("[scene Ending]", ending);
	}

	[Fact]
	public void EndingFadesTheMusicAndLoadsAfterHalfTheClip()
	{
		Session s = Game();
		s.Do("wait 2");
		Session.Find("UI").GetComponent<StartOptions>().EndingFlag1 = true;
		string fade = s.Do("wait 0.5");
		Assert.Contains("Animator FadeImage: trigger fade", fade);
		Assert.DoesNotContain("[scene Ending]", fade);
		string after = s.Do("wait 0.6");
		Assert.Contains("♪ SoundManager plays BGM2", after);
		Assert.Contains("[scene Ending]", after);
		Assert.NotNull(Session.Find("SoundManager"));
	}

	[Fact]
	public void SavedProgressComesBackAfterARestart()
	{
		Session s = Game();
		s.Do(Play.Join(Play.Badge2, Play.Badge5, Play.Items, "tap itemget2", "tap itemget2", "tap itemget1", "tap itemget2", "wait 2.5"));
		s.Do("tap move_view_32", "tap icon_options", "tap Save", "quit");

		Session again = new Session("--prefs", s.Prefs);
		again.Do("wait 11", "tap LoadGame", "wait 0.1");
		Assert.Equal(3, Session.Image("itemget1"));
		Assert.True(Session.Shown("3_base3_2_PencilNot"));
		Assert.Equal(5, Session.Number("38_Number_3"));
		Assert.Equal(4, Session.Number("7_Number_2"));
		Assert.False(Session.Shown("BadgeNot2"));
		Assert.Equal(new[] { 2, 5, -1, -1, -1, -1, -1, -1 }, Session.Field<int[]>("Prog_Gimmic_BadgeGet_Flag"));
		Assert.True(Session.Field<bool>("Prog_Gimmic_Badge5_Flag"));
		again.Do("tap Opening_jp", "tap LBtn_view_0");
		Assert.Contains("SE0", again.Do("tap move_view_38"));
	}

	[Fact]
	public void OptionsPauseUntilResume()
	{
		Session s = Game();
		s.Do("tap icon_options");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Session.Find("PausePanel").activeSelf);
		s.Do("tap move_view_9");
		Assert.Equal(0, Session.ViewSpot);
		s.Do("tap Resume", "tap move_view_9");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Session.Find("PausePanel"));
		Assert.Equal(9, Session.ViewSpot);
	}

	[Fact]
	public void PrIconsOpenTheirStoreOnMobile()
	{
		Session s = Game("--platform", "Android");
		Assert.Contains("OpenURL: https://store.example/GameMain_icon_CirclePR2_AURL", s.Do("tap icon_CirclePR2"));
		Assert.Equal(1, Session.Counters.AnGameMain_icon_CirclePR2);
		Assert.DoesNotContain("OpenURL", Game().Do("tap icon_CirclePR1"));
	}

	[Theory]
	[InlineData(ShowResult.Finished)]
	[InlineData(ShowResult.Skipped)]
	[InlineData(ShowResult.Failed)]
	public void VideoAdResultIsCounted(ShowResult result)
	{
		Session s = Game();
		Advertisement.Result = result;
		try
		{
			s.Do("tap LBtn_view_0", "tap LBtn_view_5", "tap LBtn_view_4", "tap move_view_22", "tap move_view_23", "tap 23_MovieAD");
		}
		finally { Advertisement.Result = ShowResult.Finished; }
		AnalyticsManager a = Session.Counters;
		Assert.Equal(2, a.AnGameMain_MovieAD);
		Assert.Equal(new[] { 2, 0, 0 }, result == ShowResult.Finished ? new[] { a.AnGameMain_UnityAds_OnFinished, a.AnGameMain_UnityAds_OnSkipped, a.AnGameMain_UnityAds_OnFailed }
			: result == ShowResult.Skipped ? new[] { a.AnGameMain_UnityAds_OnSkipped, a.AnGameMain_UnityAds_OnFinished, a.AnGameMain_UnityAds_OnFailed }
			: new[] { a.AnGameMain_UnityAds_OnFailed, a.AnGameMain_UnityAds_OnFinished, a.AnGameMain_UnityAds_OnSkipped });
		s.Do("tap Return_view_23");
		Assert.Equal(22, Session.ViewSpot);
	}

	[Fact]
	public void BackAfterAMinuteAwayPlaysTheVideoAndHoldsInput()
	{
		Session s = Game();
		Assert.DoesNotContain("Video ad shown", s.Do("background 30"));
		Assert.Contains("Video ad shown", s.Do("background 61"));
		Assert.True(Session.Field<bool>("InputWait_Flag"));
		s.Do("tap move_view_9");
		Assert.Equal(0, Session.ViewSpot);
		s.Do("wait 5", "tap move_view_9");
		Assert.Equal(9, Session.ViewSpot);
	}

	[Fact]
	public void ProgressIsSentWhenTheGameSceneEnds()
	{
		Session s = Game();
		s.Do(Play.Badge4);
		string output = s.Do("quit");
		Assert.Contains("Analytics GameMain: Prog_Gimmic_Badge4_Flag=1", output);
		Assert.Contains("Analytics GameMain: Prog_Gimmic_BadgeGet_Flag[0]=4", output);
		Assert.Contains("Analytics GameMain: Prog_Gimmic_DoorOpen2_Flag=0", output);
	}
}
