using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// ゲームを例のホストで動かし、打ったコマンドの出力を返す
public sealed class Session
{
	public readonly string Prefs;
	public readonly string Started;

	/// <summary>Starts the example with these options and a new PlayerPrefs file unless --prefs names one.</summary>
	public Session(params string[] args)
	{
		int i = Array.IndexOf(args, "--prefs");
		Prefs = i >= 0 ? args[i + 1] : Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		Started = Capture(() => Host.Start(i >= 0 ? args : args.Concat(new[] { "--prefs", Prefs }).ToArray()));
	}

	/// <summary>Runs the lines as typed commands and returns what was printed.</summary>
	public string Do(params string[] lines)
	{
		return Capture(() => { foreach (string line in lines) Host.Command(line); });
	}

	/// <summary>From the title into the game: loaded, New Game, the opening tapped.</summary>
	public string IntoGame(string button = "NewGame")
	{
		return Do("wait 11", "tap " + button, "wait 2", "tap Opening_jp");
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }

	/// <summary>The object by name, in a hidden view too.</summary>
	public static GameObject Any(string name) { return EngineLoop.Scene().First(o => o.name == name); }

	public static bool Shown(string name) { return Any(name).GetComponent<Renderer>().enabled; }

	public static int Number(string name) { return Any(name).GetComponent<Roll_Number>().Number; }

	public static int Image(string item) { return Any(item).GetComponent<Item_Number>().ItemNo; }

	public static int ViewSpot { get { return Field<int>("ViewSpot"); } }

	public static T Field<T>(string name)
	{
		GameMain game = UnityEngine.Object.FindObjectOfType<GameMain>();
		return (T)typeof(GameMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(game);
	}

	public static AnalyticsManager Counters { get { return SingletonMonoBehaviour<AnalyticsManager>.Instance; } }

	static string Capture(Action run)
	{
		TextWriter old = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { run(); } finally { Console.SetOut(old); }
		Assert.DoesNotContain("Exception", output.ToString());
		return output.ToString();
	}
}

// 解き方。どれも背景0から始まり、背景0に戻る
public static class Play
{
	public static string[] Taps(string name, params int[] counts)
	{
		return counts.SelectMany((n, k) => Enumerable.Repeat("tap " + name + k, n)).ToArray();
	}

	public static string[] Repeat(string name, int count)
	{
		return Enumerable.Repeat("tap " + name, count).ToArray();
	}

	public static string[] Join(params object[] parts)
	{
		return parts.SelectMany(p => p as string[] ?? new[] { (string)p }).ToArray();
	}

	public static readonly string[] Badge1 = Join("tap LBtn_view_0", "tap move_view_39", "tap move_view_41", Taps("41_Number_", 3, 4, 4, 5, 4), "wait 1.2", "tap Return_view_39", "tap RBtn_view_5");
	public static readonly string[] Badge2 = Join("tap LBtn_view_0", "tap move_view_38", Taps("38_Number_", 2, 4, 3, 5), "wait 1.2", "tap RBtn_view_5");
	public static readonly string[] Badge3 = Join("tap RBtn_view_0", "tap move_view_14", "tap 14_ArrowR_Col", "tap 14_ArrowR_Col", "tap 14_ArrowL_Col", "tap 14_ArrowR_Col", "tap 14_ArrowL_Col", "wait 1.2", "tap LBtn_view_1");
	public static readonly string[] Badge4 = Join("tap move_view_8", "tap 8_Btn0", "tap 8_Btn1", "tap 8_Btn2", "tap 8_Btn1", "tap 8_Btn2", "tap 8_Btn0", "wait 1.2");
	public static readonly string[] Badge5 = Join("tap move_view_7", Taps("7_Number_", 2, 1, 4), "wait 1.2");
	public static readonly string[] Badge6 = Join("tap move_view_6", "tap 6_zoom0_tri_Col", "tap 6_zoom0_squ_Col", "tap 6_zoom0_squ_Col", "tap 6_zoom0_pen_Col", "tap 6_zoom0_pen_Col", "tap 6_zoom0_hex_Col", "wait 1.2");
	public static readonly string[] Badge7 = Join("tap RBtn_view_0", "tap move_view_15", Taps("15_Number_", 9, 3, 4, 3), "wait 1.2", "tap LBtn_view_1");
	public static readonly string[] Badge8 = Join("tap LBtn_view_0", "tap move_view_39", "tap move_view_43", "tap 43_Badge_Col", "tap Return_view_39", "tap RBtn_view_5");
	public static readonly string[] AllBadges = Join(Badge1, Badge2, Badge3, Badge4, Badge5, Badge6, Badge7, Badge8);

	/// <summary>Into the badge panel with the badge item selected.</summary>
	public static readonly string[] ToPanel = { "tap LBtn_view_0", "tap LBtn_view_5", "tap move_view_32", "tap move_view_33", "tap itemget0" };

	/// <summary>Badges are placed lowest first, so the slots are tapped in the order of the badge each should get.</summary>
	public static string[] Place(params int[] arrangement)
	{
		return Enumerable.Range(1, 8).Select(b => "tap 33_zoom27_2_Badge" + Array.IndexOf(arrangement, b)).ToArray();
	}

	/// <summary>From the panel after the spotlight: the photos 46, 12, 11, 44, back in view 4.</summary>
	public static readonly string[] Photos = { "tap Return_view_33", "tap Return_view_32", "tap move_view_29", "tap move_view_46", "tap 46_Btn",
		"tap Return_view_46", "tap Return_view_29", "tap LBtn_view_4", "tap LBtn_view_3", "tap LBtn_view_2", "tap move_view_12", "tap 12_Btn",
		"tap Return_view_12", "tap LBtn_view_1", "tap move_view_11", "tap 11_Btn", "tap Return_view_11", "tap LBtn_view_0", "tap LBtn_view_5",
		"tap move_view_29", "tap move_view_44", "tap 44_Btn", "wait 0.5", "tap Return_view_44", "tap Return_view_29" };

	public static readonly string[] ExitPad = Join("tap RBtn_view_4", "tap move_view_39", "tap move_view_42", Taps("42_Number_4_", 6, 0, 1, 8));

	/// <summary>Pencil, sharpener and memo from view 16, the pencil from view 32 and the loupe from view 31; ends in view 4.</summary>
	public static readonly string[] Items = { "tap RBtn_view_0", "tap move_view_16", "tap 16_zoom10_2_SharpenerNot", "tap 16_zoom10_2_MemoNot",
		"tap Return_view_16", "tap RBtn_view_1", "tap RBtn_view_2", "tap RBtn_view_3", "tap move_view_32", "tap 32_zoom26_2_PencilNot",
		"tap Return_view_32", "tap move_view_30", "tap move_view_31", "tap 31_zoom25_2_LoupeNot", "tap Return_view_31", "tap Return_view_30" };
}
