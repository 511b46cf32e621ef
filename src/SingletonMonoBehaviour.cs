using UnityEngine;

/// <summary>
/// Base for the scene's single managers: Instance is the scene's T, found on first use and found
/// again once the one it held has been destroyed with its scene.
/// </summary>
public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance {
		get {
			if (instance == null) {
				instance = (T)FindObjectOfType(typeof(T));
				if (instance == null) {
					Debug.LogError(typeof(T) + " がシーンにありません");
				}
			}
			return instance;
		}
	}
}
