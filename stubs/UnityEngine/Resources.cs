// Stand-in for the Unity engine's Resources (UnityEngine): not the engine. A prefab is a text file
// Resources/<path>.txt beside the build: one object a line, two spaces of indent a level; after the
// name, "x,y" or "x,y,w,h" places it at world (x, y) with a w by h BoxCollider2D (1 by 1 if left
// out), "off" starts its SpriteRenderer disabled, any other word adds that component of the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

		public static Object Load(string path)
		{
			if (loaded.TryGetValue(path, out GameObject prefab)) return prefab;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (!File.Exists(file)) return null;
			List<GameObject> stack = new List<GameObject>();
			foreach (string line in File.ReadAllLines(file))
			{
				if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
				int depth = (line.Length - line.TrimStart(' ').Length) / 2;
				string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				GameObject go = new GameObject(words[0], true);
				SpriteRenderer sprite = go.AddComponent<SpriteRenderer>();
				stack.RemoveRange(depth, stack.Count - depth);
				if (depth > 0) go.transform.parent = stack[depth - 1].transform;
				stack.Add(go);
				foreach (string word in words.Skip(1))
				{
					if (word == "off") { sprite.enabled = false; continue; }
					if (word.Contains(","))
					{
						float[] n = word.Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
						go.transform.position = new Vector3(n[0], n[1], 0f);
						BoxCollider2D box = go.AddComponent<BoxCollider2D>();
						if (n.Length == 4) box.size = new Vector2(n[2], n[3]);
						continue;
					}
					go.AddComponent(ComponentType(word));
				}
			}
			loaded[path] = stack[0];
			return stack[0];
		}

		static Type ComponentType(string name)
		{
			return AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
				.First(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
		}
	}
}
