// Stand-in for the Unity engine's input, clock, log, random, saved settings, resources and
// platform facts (UnityEngine): not the engine. The host sets what the device would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Input
	{
		internal static bool held, wasHeld, down, up;

		public static Vector3 mousePosition { get; internal set; }

		internal static void NextFrame()
		{
			down = held && !wasHeld;
			up = !held && wasHeld;
			wasHeld = held;
		}

		internal static void Reset() { held = wasHeld = down = up = false; mousePosition = Vector3.zero; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
	}

	// 模擬の時計。ホストが進める
	public static class Time
	{
		public static float realtimeSinceStartup { get; internal set; }
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeScale { get; set; } = 1f;

		internal static void Advance(float dt)
		{
			realtimeSinceStartup += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}

		internal static void Reset() { realtimeSinceStartup = time = deltaTime = 0f; timeScale = 1f; }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed) { random = new System.Random(seed); }
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	// メモリに持ち、Saveと正常終了でファイルに書く
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string file = "PlayerPrefs.txt";

		/// <summary>Where the values are kept between runs; read again on the next use.</summary>
		public static string FilePath { get { return file; } set { file = value; values = null; } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (!File.Exists(file)) return values;
				foreach (string[] f in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(f => f.Length == 3))
				{
					values[f[0]] = f[1] == "f" ? (object)float.Parse(f[2], CultureInfo.InvariantCulture) : int.Parse(f[2], CultureInfo.InvariantCulture);
				}
				return values;
			}
		}

		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static void DeleteAll() { Values.Clear(); }

		public static void Save()
		{
			File.WriteAllLines(file, Values.Select(p => p.Key + "\t" + (p.Value is float ? "f" : "i") + "\t"
				+ Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
	}

	public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, OSXPlayer, Android, IPhonePlayer }

	public enum SystemLanguage { Japanese, English, Chinese, French, German, Korean, Spanish, Unknown }

	public static class Application
	{
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.Japanese;

		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	public static class SystemInfo
	{
		public static string deviceModel { get; set; } = "PC";
		public static string deviceName { get; set; } = "Player";
	}
}
