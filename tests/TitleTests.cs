using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void T1_LoadingHoldsTenSecondsThenAcceptsButtons()
	{
		Session s = new Session("--language", "English");
		Assert.False(Session.Shown("PlayingCaution"));
		s.Do("wait 5", "tap Other");
		Assert.True(Session.Find("NowLoading").activeSelf);
		Assert.False(Session.Shown("select_Other"));
		s.Do("wait 6");
		Assert.Null(Session.Find("NowLoading"));
		Assert.Null(Session.Find("PlayingCaution"));
		Assert.Equal(1, Session.Counters.AnTitle_Init);
		Assert.Equal(new Rect(0f, 0f, 1f, 1f), Camera.main.rect);
		s.Do("tap Other");
		Assert.True(Session.Shown("select_Other"));
	}
}
