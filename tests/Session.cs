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

	/// <summary>Starts the example with these options and a new PlayerPrefs file unless --prefs names one.</summary>
	public Session(params string[] args)
	{
		int i = Array.IndexOf(args, "--prefs");
		Prefs = i >= 0 ? args[i + 1] : Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		Capture(() => Host.Start(i >= 0 ? args : args.Concat(new[] { "--prefs", Prefs }).ToArray()));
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

	public static bool Shown(string name) { return Find(name).GetComponent<Renderer>().enabled; }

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
