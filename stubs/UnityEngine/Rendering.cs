// Stand-in for the Unity engine's renderers, 2D colliders and camera (UnityEngine): not the engine.
// Nothing is drawn; the state is kept so that the game's code and the host can read it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer { }

	public class Collider2D : Behaviour
	{
		internal virtual bool Contains(Vector2 point) { return false; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);

		internal override bool Contains(Vector2 point)
		{
			Vector3 c = transform.position;
			Vector3 s = transform.lossyScale;
			return System.Math.Abs(point.x - c.x) <= size.x * System.Math.Abs(s.x) / 2f
				&& System.Math.Abs(point.y - c.y) <= size.y * System.Math.Abs(s.y) / 2f;
		}
	}

	public static class Physics2D
	{
		// 親が子より先、先に作られた物が後の物より先
		public static Collider2D[] OverlapPointAll(Vector2 point)
		{
			List<Collider2D> hits = new List<Collider2D>();
			foreach (GameObject go in EngineLoop.Scene())
			{
				if (!go.activeInHierarchy) continue;
				hits.AddRange(go.components.OfType<Collider2D>().Where(c => c.enabled && c.Contains(point)));
			}
			return hits.ToArray();
		}
	}

	public static class Screen
	{
		public static int width = 640;
		public static int height = 960;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		public static Camera main { get { return FindObjectOfType<Camera>(); } }

		float HalfWidth
		{
			get { return orthographicSize * (rect.width * Screen.width) / (rect.height * Screen.height); }
		}

		// ビューポートの矩形を通して画面座標をワールド座標にする
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float vx = (p.x / Screen.width - rect.x) / rect.width;
			float vy = (p.y / Screen.height - rect.y) / rect.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (vx * 2f - 1f) * HalfWidth, c.y + (vy * 2f - 1f) * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			float vx = ((w.x - c.x) / HalfWidth + 1f) / 2f;
			float vy = ((w.y - c.y) / orthographicSize + 1f) / 2f;
			return new Vector3((rect.x + vx * rect.width) * Screen.width, (rect.y + vy * rect.height) * Screen.height, w.z - c.z);
		}
	}
}
