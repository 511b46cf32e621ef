// Stand-in for the Unity engine's player loop: not the engine. The host builds scenes through
// SceneBuilder, steps frames and feeds the mouse; the messages go to the game's scripts by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class EngineLoop
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public float wakeAt;
			public int frameAt;
		}

		internal class Delayed
		{
			public MonoBehaviour owner;
			public string method;
			public float at;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Delayed> invokes = new List<Delayed>();
		internal static bool building;
		static string pendingScene;
		static int frame;

		/// <summary>Builds the named scene's own objects; set by the host.</summary>
		public static Action<string> SceneBuilder;

		/// <summary>Every live object, roots in creation order, each followed by its children.</summary>
		public static IEnumerable<GameObject> Scene()
		{
			foreach (GameObject root in Roots())
			{
				foreach (GameObject go in Tree(root)) yield return go;
			}
		}

		static List<GameObject> Roots() { return objects.Where(o => o.transform.parent == null).ToList(); }

		static IEnumerable<GameObject> Tree(GameObject go, bool activeOnly = false)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToList())
			{
				if (activeOnly && !child.gameObject.active) continue;
				foreach (GameObject g in Tree(child.gameObject, activeOnly)) yield return g;
			}
		}

		static List<MonoBehaviour> Behaviours(IEnumerable<GameObject> from)
		{
			return from.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
		}

		/// <summary>Drops every object without messages and starts over: for a new run.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear();
			routines.Clear();
			invokes.Clear();
			pendingScene = null;
			Time.Reset();
			Input.Reset();
		}

		public static void LoadScene(string name)
		{
			pendingScene = null;
			foreach (GameObject go in Scene().Where(o => !Root(o).kept).ToList()) End(go);
			building = true;
			try { SceneBuilder(name); } finally { building = false; }
			foreach (GameObject root in Roots()) Wake(root);
		}

		internal static void RequestScene(string name) { pendingScene = name; }

		static GameObject Root(GameObject go)
		{
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			return go;
		}

		static void End(GameObject go)
		{
			if (go.destroyed) return;
			List<MonoBehaviour> list = Behaviours(new[] { go }).Where(b => b.awoken).ToList();
			if (go.activeInHierarchy)
			{
				foreach (MonoBehaviour b in list.Where(b => b.enabled)) b.Send("OnDisable");
			}
			foreach (MonoBehaviour b in list) b.Send("OnDestroy");
			go.destroyed = true;
			objects.Remove(go);
		}

		// 新しく動き出したオブジェクトにAwakeとOnEnableを送る
		internal static void Wake(GameObject root)
		{
			if (!root.activeInHierarchy) return;
			foreach (MonoBehaviour b in Behaviours(Tree(root, true)).Where(b => !b.awoken)) Enable(b);
		}

		internal static void ActiveChanged(GameObject root, bool active)
		{
			if (building) return;
			foreach (MonoBehaviour b in Behaviours(Tree(root, true)))
			{
				if (active)
				{
					Enable(b);
					continue;
				}
				routines.RemoveAll(r => r.owner == b);
				if (b.awoken && b.enabled) b.Send("OnDisable");
			}
		}

		static void Enable(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				b.Send("Awake");
			}
			if (b.enabled) b.Send("OnEnable");
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner };
			r.stack.Push(routine);
			if (Step(r)) routines.Add(r);
			return new Coroutine();
		}

		// 次のyieldまで進める。続きがあればtrue
		static bool Step(Routine r)
		{
			while (r.stack.Count > 0)
			{
				IEnumerator it = r.stack.Peek();
				bool more;
				try { more = it.MoveNext(); }
				catch (Exception e)
				{
					Debug.LogError("Exception in coroutine of " + r.owner.GetType().Name + ": " + e);
					return false;
				}
				if (!more) { r.stack.Pop(); continue; }
				object y = it.Current;
				if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
				WaitForSeconds w = y as WaitForSeconds;
				r.wakeAt = w != null ? Time.time + w.seconds : 0f;
				r.frameAt = frame;
				return true;
			}
			return false;
		}

		/// <summary>Runs one frame of dt seconds: Start, Update, coroutines, Invokes, a pending scene load.</summary>
		public static void Frame(float dt)
		{
			frame++;
			Time.Advance(dt);
			Input.NextFrame();
			List<MonoBehaviour> list = Behaviours(Scene());
			foreach (MonoBehaviour b in list)
			{
				if (b.Alive && !b.started && b.isActiveAndEnabled) { b.started = true; b.Send("Start"); }
			}
			foreach (MonoBehaviour b in list)
			{
				if (b.Alive && b.started && b.isActiveAndEnabled) b.Send("Update");
			}
			foreach (Routine r in routines.ToList())
			{
				if (!routines.Contains(r)) continue;
				if (!r.owner.Alive || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
				if (r.frameAt == frame || Time.time < r.wakeAt) continue;
				if (!Step(r)) routines.Remove(r);
			}
			foreach (Delayed d in invokes.ToList())
			{
				if (Time.time < d.at) continue;
				invokes.Remove(d);
				if (d.owner.Alive) d.owner.Send(d.method);
			}
			if (pendingScene != null) LoadScene(pendingScene);
		}

		/// <summary>The mouse at a screen point, held down or not, from the next frame on.</summary>
		public static void Mouse(Vector3 screenPosition, bool held)
		{
			Input.mousePosition = screenPosition;
			Input.held = held;
		}

		/// <summary>The app goes to the background or comes back.</summary>
		public static void ApplicationPause(bool paused)
		{
			foreach (MonoBehaviour b in Behaviours(Scene()))
			{
				if (b.awoken && b.Alive) b.Send("OnApplicationPause", paused);
			}
		}

		/// <summary>Real time passes with no frame (the app is away).</summary>
		public static void Away(float seconds) { Time.realtimeSinceStartup += seconds; }

		/// <summary>A normal quit: OnApplicationQuit, PlayerPrefs written, every object ended.</summary>
		public static void Quit()
		{
			foreach (MonoBehaviour b in Behaviours(Scene()))
			{
				if (b.awoken) b.Send("OnApplicationQuit");
			}
			PlayerPrefs.Save();
			foreach (GameObject go in Scene().ToList()) End(go);
		}
	}

	public sealed class Coroutine { }
}
