using System;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Plays the video ad and calls back the one action that matches how it ended.
/// </summary>
public class MovieAdManager : SingletonMonoBehaviour<MovieAdManager>
{
	// 動画を再生できるか
	public bool CanPlay () {
		return Advertisement.IsReady();
	}

	// 動画を再生し、結果に合うActionを1つ呼ぶ
	public void Play (Action onFinished, Action onFailed, Action onSkipped) {
		ShowOptions options = new ShowOptions();
		options.resultCallback = (ShowResult result) => {
			switch (result) {
			case ShowResult.Finished:
				onFinished();
				break;
			case ShowResult.Skipped:
				onSkipped();
				break;
			case ShowResult.Failed:
				onFailed();
				break;
			}
		};
		Advertisement.Show(options);
	}
}
