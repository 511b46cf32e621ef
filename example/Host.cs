// The host: it does the Unity engine's part and no more. It builds the "Title", "GameMain" and
// "Ending" scenes' own objects and wires what the inspector would (placeholder clips, addresses
// and ad ids), starts "Title", runs frames at a fixed step and reads typed commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Every simulated frame advances 1/30 s. So wait 1 runs 30 frames, a button tap runs one frame
	/// and a collider tap runs two.
	/// </summary>
	public const float Step = 1f / 30f;

	public static void Main(string[] args)
	{
		Start(args);
		Run(Console.In);
	}

	public static void Start(string[] args)
	{
		// Reset runs first so that a second Start in the same process drops the previous run's
		// objects, routines, invokes and time before the defaults are set again.
		EngineLoop.Reset();
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.systemLanguage = SystemLanguage.Japanese;
		SystemInfo.deviceModel = "PC";
		PlayerPrefs.FilePath = "PlayerPrefs.txt";
		Screen.width = 640;
		Screen.height = 960;
		// Options are read as name-value pairs. A trailing name with no value is ignored, and an
		// unknown name is skipped along with its value; for example, --screen 720x1280 gives width
		// 720 and height 1280.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			string value = args[i + 1];
			switch (args[i])
			{
				case "--platform": Application.platform = Enum.Parse<RuntimePlatform>(value); break;
				case "--language": Application.systemLanguage = Enum.Parse<SystemLanguage>(value); break;
				case "--device": SystemInfo.deviceModel = value; break;
				case "--seed": UnityEngine.Random.InitState(int.Parse(value)); break;
				case "--prefs": PlayerPrefs.FilePath = value; break;
				case "--screen":
					string[] size = value.Split('x');
					Screen.width = int.Parse(size[0]);
					Screen.height = int.Parse(size[1]);
					break;
			}
		}
		// The builder must be set before the first LoadScene, because LoadScene calls it to create
		// the Title objects and then sends Awake and OnEnable to them.
		EngineLoop.SceneBuilder = BuildScene;
		EngineLoop.LoadScene("Title");
	}

	public static void Run(TextReader input)
	{
		string line;
		while ((line = input.ReadLine()) != null)
		{
			if (!Command(line)) return;
		}
		// End of input is treated as a typed quit, so OnApplicationQuit runs and PlayerPrefs are
		// saved even when the script never says quit. An explicit quit returns above instead, so
		// quit runs only once.
		Command("quit");
	}

	/// <summary>Runs one typed command; false once the app has quit.</summary>
	public static bool Command(string line)
	{
		// The line splits into at most two parts, the command and the rest, so show NAME keeps any
		// spaces inside the name. A blank line returns before the echo.
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		Console.WriteLine("> " + line.Trim());
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "tap": Tap(arg); break;
			// The invariant culture makes wait 0.5 parse the same way on any locale.
			case "wait": Frames(float.Parse(arg, CultureInfo.InvariantCulture)); break;
			case "background":
				// While away, only real time moves; no frames run and game time stands still. The
				// single frame after resuming lets the game react to the return.
				EngineLoop.ApplicationPause(true);
				EngineLoop.Away(float.Parse(arg, CultureInfo.InvariantCulture));
				EngineLoop.ApplicationPause(false);
				EngineLoop.Frame(Step);
				break;
			case "show": Show(arg); break;
			case "quit":
				EngineLoop.Quit();
				return false;
			default:
				Console.WriteLine("commands: tap NAME, wait SECONDS, background SECONDS, show NAME, quit");
				break;
		}
		return true;
	}

	static void Frames(float seconds)
	{
		// The time is rounded to whole frames: wait 0.1 gives 3 frames and wait 0.01 gives 0.3,
		// which rounds to none.
		for (int i = (int)Math.Round(seconds / Step); i > 0; i--) EngineLoop.Frame(Step);
	}

	// UIのボタンは押し、それ以外はコライダーの中心を触る。何に当たるかはゲームが決める
	static void Tap(string name)
	{
		GameObject go = GameObject.Find(name);
		// The message assumes Find misses inactive objects. Show falls back to the full scene list
		// so that such objects can still be inspected.
		if (go == null) { Console.WriteLine("no active object " + name); return; }
		Button button = go.GetComponent<Button>();
		if (button != null)
		{
			// A button's listeners fire directly, with no mouse input, and one frame then lets
			// Update and any requested scene load run.
			button.onClick.Invoke();
			EngineLoop.Frame(Step);
			return;
		}
		if (go.GetComponent<BoxCollider2D>() == null) { Console.WriteLine(name + " has no collider"); return; }
		// The object's world centre is turned into a screen point through the main camera. Press
		// and release happen on separate frames so TouchManager sees the button go down and then
		// come up.
		Vector3 point = Camera.main.WorldToScreenPoint(go.transform.position);
		EngineLoop.Mouse(point, true);
		EngineLoop.Frame(Step);
		EngineLoop.Mouse(point, false);
		EngineLoop.Frame(Step);
	}

	static void Show(string name)
	{
		GameObject go = GameObject.Find(name) ?? EngineLoop.Scene().FirstOrDefault(o => o.name == name);
		if (go == null) { Console.WriteLine("no object " + name); return; }
		Renderer renderer = go.GetComponent<Renderer>();
		Console.WriteLine(name + ": active " + go.activeInHierarchy + ", renderer " + (renderer == null ? "none" : renderer.enabled ? "on" : "off")
			+ ", position " + go.transform.position + ", scale " + go.transform.localScale);
		Camera cam = go.GetComponent<Camera>();
		if (cam != null) Console.WriteLine("  camera rect " + cam.rect);
		// Only the game's own scripts are listed: types from the engine stub's assembly are
		// filtered out. For each script, only the public fields it declares itself are shown, not
		// inherited ones.
		foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour>().Where(c => c.GetType().Assembly != typeof(MonoBehaviour).Assembly))
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				Console.WriteLine("  " + c.GetType().Name + "." + f.Name + " = " + f.GetValue(c));
			}
		}
	}

	static void BuildScene(string name)
	{
		Console.WriteLine("[scene " + name + "]");
		Camera cam = new GameObject("Main Camera").AddComponent<Camera>();
		// An orthographic size of 4.8 shows 9.6 world units of height. A z of -10 puts the camera
		// behind sprites placed at z 0.
		cam.orthographicSize = 4.8f;
		cam.transform.position = new Vector3(0f, 0f, -10f);
		if (name == "Title") BuildTitle(cam);
		else if (name == "GameMain") BuildGameMain(cam);
		else Sprite("Ending", null);
	}

	static void BuildTitle(Camera cam)
	{
		BuildUI();
		// AnalyticsManager is kept across scene loads, so it is created only when none exists;
		// returning to Title would otherwise add a second one.
		if (GameObject.Find("AnalyticsManager") == null) new GameObject("AnalyticsManager").AddComponent<AnalyticsManager>();
		new GameObject("MovieAdManager").AddComponent<MovieAdManager>();
		new GameObject("SoundTitleManager").AddComponent<SoundTitleManager>().SE = Clips("TitleSE", 1);
		Title title = new GameObject("TitleManager").AddComponent<Title>();
		title.cam = cam;
		foreach (string s in new[] { "NowLoading", "PlayingCaution", "select_NewGame", "select_LoadGame", "select_Other", "select_Share" })
		{
			Sprite(s, null);
		}
		Button("NewGame", null, title.NewGame);
		Button("LoadGame", null, title.LoadGame);
		Button("Other", null, title.OtherApp);
		Button("Logo", null, title.CaldatixLogo);
	}

	static void BuildGameMain(Camera cam)
	{
		GameObject ui = BuildUI();
		Animator fade = new GameObject("FadeImage").AddComponent<Animator>();
		StartOptions options = ui.GetComponent<StartOptions>();
		options.fadeColorAnimationClip = new AnimationClip { name = "FadeColor", length = 2f };
		options.animColorFade = fade;
		new GameObject("MovieAdManager").AddComponent<MovieAdManager>();
		SoundManager sound = new GameObject("SoundManager").AddComponent<SoundManager>();
		sound.BGM = Clips("BGM", 3);
		sound.SE = Clips("SE", 52);
		new GameObject("TouchManager").AddComponent<TouchManager>();
		GameMain game = new GameObject("GameMain").AddComponent<GameMain>();
		game.cam = cam;

		// The panel is built active so its buttons are created under it, then it is deactivated.
		// Pause.Update turns it on once UIPauseFlag is set.
		GameObject panel = new GameObject("PausePanel");
		panel.transform.parent = ui.transform;
		Button("Resume", panel, ui.GetComponent<Pause>().Resume);
		Button("Save", panel, game.DateSave);
		ui.GetComponent<Pause>().panelPause = panel;
		panel.SetActive(false);

		// アイテム欄
		GameObject bar = Sprite("BottomScreen", null, 0f, -4.2f, 6.4f, 1.2f);
		// This makes seven slots, itemget0 to itemget6, spaced 0.9 apart from x -2.7, so itemget6
		// sits at 2.7. Each slot starts with its renderer off.
		for (int i = 0; i <= 6; i++)
		{
			GameObject item = Sprite("itemget" + i, bar, -2.7f + 0.9f * i, -4.2f, 0.8f, 0.8f);
			item.GetComponent<Renderer>().enabled = false;
			item.AddComponent<Item_Number>();
		}
		GameObject memo = GameObject.Find("itemget4");
		// itemget4 gets a smaller hidden child collider at the same x, so it has its own collider
		// inside the slot.
		Sprite("itemget4_Col", memo, memo.transform.position.x, -4.2f, 0.4f, 0.4f).GetComponent<Renderer>().enabled = false;
		// With no box given, each of the eight badges stays at itemget0's position and has no
		// collider.
		for (int i = 1; i <= 8; i++) Sprite("BadgeNot" + i, GameObject.Find("itemget0"));
		Sprite("icon_CirclePR1", null, -2.8f, 4.4f, 0.6f, 0.6f);
		Sprite("icon_CirclePR2", null, -2.0f, 4.4f, 0.6f, 0.6f);
		Sprite("icon_options", null, 2.8f, 4.4f, 0.6f, 0.6f);
		GameObject opening = Sprite("Opening", null);
		Sprite(Application.systemLanguage == SystemLanguage.Japanese ? "Opening_jp" : "Opening_us", opening, 0f, 0.3f, 6.4f, 7.8f);
	}

	static GameObject BuildUI()
	{
		GameObject ui = new GameObject("UI");
		StartOptions options = ui.AddComponent<StartOptions>();
		// Every public string field is filled: fields whose names contain URL get a store address
		// ending in the field name, and the rest get their lower-cased name. For example,
		// A_IMOBILE_BANNER_PID becomes a_imobile_banner_pid.
		foreach (FieldInfo f in typeof(StartOptions).GetFields().Where(f => f.FieldType == typeof(string)))
		{
			f.SetValue(options, f.Name.Contains("URL") ? "https://store.example/" + f.Name : f.Name.ToLowerInvariant());
		}
		ui.AddComponent<Pause>();
		return ui;
	}

	static GameObject Sprite(string name, GameObject parent, params float[] box)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			// A child starts at its parent's position; a box passed in then overrides this with a
			// world position.
			go.transform.localPosition = Vector3.zero;
		}
		go.AddComponent<SpriteRenderer>();
		// Exactly four numbers give the centre x and y and the collider's width and height. Any
		// other count gives no collider, and Tap refuses such objects unless they are buttons.
		if (box.Length == 4)
		{
			go.transform.position = new Vector3(box[0], box[1], 0f);
			go.AddComponent<BoxCollider2D>().size = new Vector2(box[2], box[3]);
		}
		return go;
	}

	static void Button(string name, GameObject parent, UnityEngine.Events.UnityAction onClick)
	{
		// Buttons get no collider, so Tap takes the onClick path for them.
		Sprite(name, parent).AddComponent<Button>().onClick.AddListener(onClick);
	}

	static AudioClip[] Clips(string prefix, int count)
	{
		// Clips are named prefix plus index, for example SE0 to SE51 for 52 clips, in the order
		// PlayBGM and PlaySE index them.
		return Enumerable.Range(0, count).Select(i => new AudioClip(prefix + i)).ToArray();
	}
}
