using UnityEngine;

/// <summary>
/// The title scene's sound effects; Title uses it when the "SoundTitleManager" object exists.
/// </summary>
public class SoundTitleManager : MonoBehaviour
{
	public static SoundTitleManager Instance;

	public AudioClip[] SE;
	private AudioSource SEsource;

	void Awake () {
		Instance = this;
		SEsource = gameObject.AddComponent<AudioSource>();
	}

	public void PlaySE (int index) {
		SEsource.PlayOneShot(SE[index], 1.0f);
	}
}
