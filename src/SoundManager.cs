using System.Collections;
using UnityEngine;

/// <summary>
/// The game's BGM and sound effects. SE clips are indexed as GameMain's SE_ constants; BGM 1 is
/// the game's and 2 the ending's. It is kept across scene loads so the ending's BGM goes on.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager Instance;

	//音量、DateSave/DateLoadで保存される
	[System.Serializable]
	public class SoundVolume {
		public float BGM = 1.0f;
		public float SE = 1.0f;
	}
	public SoundVolume volume = new SoundVolume();

	public AudioClip[] BGM;
	public AudioClip[] SE;
	//フェードアウトの秒数
	public float FadeTime = 1.0f;

	private AudioSource BGMsource;
	private AudioSource SEsource;

	void Awake () {
		Instance = this;
		DontDestroyOnLoad(gameObject);
		BGMsource = gameObject.AddComponent<AudioSource>();
		BGMsource.loop = true;
		SEsource = gameObject.AddComponent<AudioSource>();
	}

	public void PlayBGM (int index) {
		BGMsource.Stop();
		BGMsource.clip = BGM[index];
		BGMsource.volume = volume.BGM;
		BGMsource.Play();
	}

	//今のBGMをフェードアウトしてから、指定のBGMを流す
	public void PlayBGM_Fade (int index) {
		StartCoroutine(FadeBGM(index));
	}

	IEnumerator FadeBGM (int index) {
		while (BGMsource.isPlaying && BGMsource.volume > 0f) {
			BGMsource.volume -= volume.BGM * Time.deltaTime / FadeTime;
			yield return null;
		}
		PlayBGM(index);
	}

	public void PlaySE (int index) {
		SEsource.PlayOneShot(SE[index], volume.SE);
	}
}
