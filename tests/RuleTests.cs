using UnityEngine;
using Xunit;

// 仕掛けの規則：誤った組み合わせ、断られるタップ、アイテム窓の分かれ道
public class RuleTests
{
	static Session WithItems()
	{
		Session s = new Session();
		s.IntoGame();
		s.Do(Play.Items);
		return s;
	}

	[Fact]
	public void WrongCombinationsChangeNothing()
	{
		Session s = WithItems();
		s.Do("tap itemget1", "tap itemget1", "tap itemget4", "tap itemget1", "wait 3");
		Assert.False(Session.Field<bool>("Prog_Item_PencilShaved_Flag"));
		s.Do("tap Return_view_4", "tap itemget4", "tap itemget4", "tap itemget1", "tap itemget4", "wait 3");
		Assert.False(Session.Field<bool>("Prog_Item_MemoFill_Flag"));
		Assert.Equal(1, Session.Image("itemget4"));
	}

	[Fact]
	public void SharpenerEnlargedWithThePencilSelectedSharpensToo()
	{
		Session s = WithItems();
		s.Do("tap itemget2", "tap itemget2", "tap itemget1", "tap itemget2");
		Assert.Equal(1, Session.Field<int>("ItemSelectBig_Flag"));
		Assert.Equal(1, Session.Field<int>("ItemSelect_Flag"));
		Assert.Equal(-2.7f + 0.9f * 2, Session.Find("itemget2").transform.position.x, 3);
		s.Do("wait 2.5");
		Assert.Equal(3, Session.Image("itemget1"));
	}

	[Fact]
	public void ItemWindowSwitchesClosesAndRefusesEmptySlots()
	{
		Session s = WithItems();
		Assert.Contains("SE0", s.Do("tap itemget0"));
		Assert.Contains("SE0", s.Do("tap itemget6"));
		Assert.Equal(-1, Session.Field<int>("ItemSelect_Flag"));
		s.Do("tap itemget3", "tap itemget3", "tap itemget4", "tap itemget4");
		Assert.Equal(4, Session.Field<int>("ItemSelectBig_Flag"));
		Assert.Equal(1f, Session.Find("itemget3").transform.localScale.x);
		Assert.Equal(-4.2f, Session.Find("itemget3").transform.position.y, 3);
		s.Do("tap 4_base4_2_MemoNot");
		Assert.False(Session.Field<bool>("ItemWindow_Flag"));
		Assert.Equal(-1, Session.Field<int>("ItemSelect_Flag"));
	}

	[Fact]
	public void DialsWrapAndQueuesKeepTheLastPresses()
	{
		Session s = new Session();
		s.IntoGame();
		s.Do("tap LBtn_view_0", "tap move_view_39", "tap move_view_41");
		s.Do(Play.Repeat("41_Number_0", 7));
		Assert.Equal(1, Session.Number("41_Number_0"));
		s.Do("tap Return_view_41", "tap Return_view_39", "tap RBtn_view_5", "tap RBtn_view_0", "tap move_view_14", "tap 14_ArrowL_Col");
		s.Do("tap 14_ArrowR_Col", "tap 14_ArrowR_Col", "tap 14_ArrowL_Col", "tap 14_ArrowR_Col", "tap 14_ArrowL_Col", "wait 1.2");
		Assert.True(Session.Field<bool>("Prog_Gimmic_Badge3_Flag"));
		s.Do("tap LBtn_view_1", "tap move_view_6");
		s.Do(Play.Repeat("6_zoom0_tri_Col", 7));
		Assert.Equal(1, Session.Field<int[]>("Badge6Btn")[0]);
		Assert.True(Session.Shown("6_zoom0_tri1"));
		Assert.False(Session.Shown("6_zoom0_tri2"));
	}

	[Fact]
	public void LockedGimmicksRefuseTaps()
	{
		Session s = WithItems();
		s.Do("tap RBtn_view_4", "tap move_view_39", "tap move_view_42");
		Assert.Contains("SE0", s.Do("tap 42_Number_4_0"));
		Assert.Equal(0, Session.Number("42_Number_4_0"));
		s.Do("tap Return_view_42", "tap Return_view_39", "tap RBtn_view_5", "tap move_view_9");
		Assert.Contains("SE0", s.Do("tap 9_2_Col"));
		Assert.Contains("SE0", s.Do("tap 9_Btn"));
		Assert.Equal(-1, Session.Field<int[]>("PaintingBtn")[0]);
		s.Do("tap Return_view_9", "tap LBtn_view_0", "tap LBtn_view_5", "tap move_view_32", "tap move_view_33");
		Assert.Contains("SE0", s.Do("tap 33_zoom27_2_Badge0"));
	}

	[Fact]
	public void BadgePanelNeedsTheBadgeSelectedAndLeavingResetsIt()
	{
		Session s = new Session();
		s.IntoGame();
		s.Do(Play.Join(Play.Badge4, Play.Badge5));
		s.Do("tap LBtn_view_0", "tap LBtn_view_5", "tap move_view_32", "tap move_view_33");
		Assert.Contains("SE0", s.Do("tap 33_zoom27_2_Badge0"));
		s.Do("tap itemget0", "tap 33_zoom27_2_Badge3");
		Assert.Equal(4, Session.Number("33_Number_3"));
		s.Do("tap Return_view_33");
		Assert.Equal(32, Session.ViewSpot);
		Assert.Equal(-1, Session.Field<int[]>("BadgeInputBtn")[3]);
		Assert.Equal(0, Session.Field<int>("Prog_Gimmic_BadgeInputOrder_Flag"));
		Assert.False(Session.Shown("BadgeNot4"));
		Assert.Equal(1, Session.Field<int[]>("ItemGet_Flag")[0]);
	}
}
