/*
 * Runs the main scene's per-frame work and lifecycle hooks. Update first calls NotInputAd and
 * OnTouchEV. It then starts the ending sequence once when either ending flag on the StartOptions
 * component is raised, resizes the camera viewport to fit a fixed reference resolution, and shows
 * the items that have been collected. PlayAdMovie plays a video ad, and its three outcome
 * callbacks raise running counters on the AnalyticsManager singleton and report them as Unity
 * Analytics custom events. AnalyticsSave reports the puzzle progress state on destroy and on quit.
 * OnEnable and OnDisable add and remove the TouchManager input handlers, and OnEnable also starts
 * the background music after a delay.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using System.Collections.Generic;

public partial class GameMain : MonoBehaviour {

	/// <summary>
	/// The camera rect is recomputed every frame rather than once at startup, so a change in Screen
	/// size, such as a rotation or a window resize, is picked up on the next frame without any
	/// separate event.
	/// </summary>
	void Update()
	{
        NotInputAd();
        //タッチイベント確認
        OnTouchEV();

        //エンディング開始
        if (UIObj.GetComponent<StartOptions>().EndingFlag1||UIObj.GetComponent<StartOptions>().EndingFlag2) {

			// OnDisStopFlag works as a one-shot latch. The ending flags stay raised on later
			// frames, so without this latch LoadEnding would be scheduled and the fade retriggered
			// every frame. The latch is set before anything else in the block.
			if (!UIObj.GetComponent<StartOptions>().OnDisStopFlag) {
				UIObj.GetComponent<StartOptions>().OnDisStopFlag = true;
				// Both branches play the same BGM index with a fade. If both ending flags are
				// raised in the same frame, PlayBGM_Fade(2) is called twice.
				if (UIObj.GetComponent<StartOptions>().EndingFlag1) {
					SoundManager.Instance.PlayBGM_Fade(2);
				}
				if (UIObj.GetComponent<StartOptions>().EndingFlag2) {
					SoundManager.Instance.PlayBGM_Fade(2);
				}
				// LoadEnding is scheduled by its string name at half the fade clip's length, so
				// the load starts halfway through the fade. For example, a 2-second clip schedules
				// LoadEnding at 1 second. Renaming that method breaks this call without a compile
				// error.
				UIObj.GetComponent<StartOptions>().Invoke("LoadEnding", UIObj.GetComponent<StartOptions>().fadeColorAnimationClip.length * 0.5f);
				Debug.Log("エンディングへ");

				// The current state's hash on layer 0 is read here so the next line can
				// restart that state from time 0. Without the restart, the fade could begin part
				// way through.
				AnimatorStateInfo animInfo = GameObject.Find("FadeImage").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
				// GameObject.Find is called twice here, and the scene must contain an object named
				// "FadeImage" with an Animator. Otherwise GetComponent is reached on null and this
				// frame's Update throws.
				GameObject.Find("FadeImage").GetComponent<Animator>().Play(animInfo.fullPathHash, 0, 0.0f);
				// The fade trigger is set only after the restart above, so the transition it fires
				// starts from a known point.
				UIObj.GetComponent<StartOptions>().animColorFade.SetTrigger("fade");
			}
		}
        //デバイス差異の補正
        float device = (float)Screen.height / Screen.width;

		// An orthographic size is half the visible height in world units. For example, a
		// 1136-pixel reference height with pixelPerUnit 100 gives 1136 / 2 / 100 = 5.68.
		float camRatio = cam_height / cam_width;
		cam.orthographicSize = cam_height / 2f / pixelPerUnit;

		//カメラサイズの設定
		if (device < camRatio) {
			// Pillarbox branch: the full screen height is used, and the viewport width is reduced
			// to keep the reference aspect.
			// Example with a 640x1136 reference on a 1536x2048 screen: convertR = 1136/2048 ≈
			// 0.5547.
			float convertR = cam_height / Screen.height;
			// Continuing the example: 1536 × 0.5547 ≈ 852 scaled pixels, and 640 / 852 ≈ 0.751 of
			// the width is used. The x offset is (1 − 0.751) / 2 ≈ 0.124, which leaves a bar of
			// about 12% on each side.
			float moveCamDisW = cam_width / (Screen.width * convertR);
			cam.rect = new Rect((1f - moveCamDisW) / 2f, 0f, moveCamDisW, 1f);
		} else {
			// Letterbox branch: the screen is taller than the reference, so the full width is used
			// and the viewport height is reduced. For example, a 1080x2340 screen gives convertR =
			// 640/1080 ≈ 0.5926 and moveCamDisH = 1136/(2340 × 0.5926) ≈ 0.819. The y offset is
			// then about 0.090 at the top and at the bottom.
			float convertR = cam_width / Screen.width;
			float moveCamDisH = cam_height / (Screen.height * convertR);
			cam.rect = new Rect(0f, (1f - moveCamDisH) / 2f, 1f, moveCamDisH);
		}

		//アイテム確認
		for (int i = 0; i < ITEM_MAX; i++) {
			if (ItemGet_Flag [i] == 1) {
				ItemGets [i].GetComponent<Renderer> ().enabled = true;
			}
		}
	}
    /// <summary>
    /// When CanPlay returns false, nothing happens and none of the three callbacks fires. Callers
    /// get no signal that the ad was skipped for this reason.
    /// </summary>
    public void PlayAdMovie()
    {
        if (SingletonMonoBehaviour<MovieAdManager>.Instance.CanPlay())
        {
            SingletonMonoBehaviour<MovieAdManager>.Instance.Play(OnFinished, OnFailed, OnSkipped);
        }
    }
    //完全終了で終わった時
    private void OnFinished()
    {
        Debug.Log("UnityAds完了");
        // The counter lives on the AnalyticsManager singleton and is never reset here. Each event
        // therefore carries the running total for the session rather than 1.
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnFinished++;
        string eventName = "GameMain";
        Dictionary<string, object> eventParams = new Dictionary<string, object>();
        //パラメータを設定
        eventParams .Add("AnGameMain_UnityAds_OnFinished", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnFinished);
        // The event name "GameMain" is shared by every event in this file. Only the parameter key
        // tells the ad outcomes and the progress values apart.
        Analytics.CustomEvent(eventName, eventParams);
    }
    //失敗で終わった時
    private void OnFailed()
    {
        Debug.Log("UnityAds失敗");
        // The failure counter is kept separately from the finish and skip counters. Each outcome
        // is reported under its own key with its own running total.
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnFailed++;
        string eventName = "GameMain";
        Dictionary<string, object> eventParams = new Dictionary<string, object>();
        //パラメータを設定
        eventParams.Add("AnGameMain_UnityAds_OnFailed", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnFailed);
        Analytics.CustomEvent(eventName, eventParams);
    }
    //スキップで終わった時
    private void OnSkipped()
    {
        Debug.Log("UnityAdsキャンセル");
        // A skipped ad is counted apart from a failed one, so the two outcomes can be told apart
        // in the reported data.
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnSkipped++;
        string eventName = "GameMain";
        Dictionary<string, object> eventParams = new Dictionary<string, object>();
        //パラメータを設定
        eventParams.Add("AnGameMain_UnityAds_OnSkipped", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnSkipped);
        Analytics.CustomEvent(eventName, eventParams);
    }



    //==================================解析データ保存=================================================
    void OnDestroy()
    {
        // AnalyticsSave runs from both OnDestroy and OnApplicationQuit. During a shutdown both
        // hooks can run, and in that case the whole set of events is sent twice.
        AnalyticsSave();
    }
    void OnApplicationQuit()
    {
        AnalyticsSave();
    }
    void AnalyticsSave()
    {
        // Every value is sent as its own CustomEvent holding a single parameter, rather than as
        // one event with many parameters. Convert.ToInt32 turns each flag into an int, so a bool
        // becomes 1 or 0. The fixed indexes below require the arrays to be at least as long as the
        // highest index used.
        string eventName = "GameMain";
        Dictionary <string, object> eventParams = new Dictionary<string, object>();
        //パラメータを設定
        eventParams.Add("Prog_Item_Badge_Flag[0]", Convert.ToInt32(Prog_Item_Badge_Flag[0]));
        Analytics.CustomEvent(eventName, eventParams);


        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Item_Badge_Flag[1]", Convert.ToInt32(Prog_Item_Badge_Flag[1]));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Item_Badge_Flag[2]", Convert.ToInt32(Prog_Item_Badge_Flag[2]));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Item_Badge_Flag[3]", Convert.ToInt32(Prog_Item_Badge_Flag[3]));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Item_Badge_Flag[4]", Convert.ToInt32(Prog_Item_Badge_Flag[4]));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Item_Badge_Flag[5]", Convert.ToInt32(Prog_Item_Badge_Flag[5]));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Item_Badge_Flag[6]", Convert.ToInt32(Prog_Item_Badge_Flag[6]));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Item_Badge_Flag[7]", Convert.ToInt32(Prog_Item_Badge_Flag[7]));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        // The item flags from here to MemoFill are single values, so each one produces exactly one
        // event.
        eventParams.Add("Prog_Item_Pencil_Flag", Convert.ToInt32(Prog_Item_Pencil_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Item_PencilShaved_Flag", Convert.ToInt32(Prog_Item_PencilShaved_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Item_Sharpener_Flag", Convert.ToInt32(Prog_Item_Sharpener_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Item_Loupe_Flag", Convert.ToInt32(Prog_Item_Loupe_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Item_Memo_Flag", Convert.ToInt32(Prog_Item_Memo_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Item_MemoFill_Flag", Convert.ToInt32(Prog_Item_MemoFill_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        // Each badge gimmick flag is followed by the entries of its button array where one exists,
        // so one flag and its array values are reported next to each other.
        eventParams.Add("Prog_Gimmic_Badge1_Flag", Convert.ToInt32(Prog_Gimmic_Badge1_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        // Badge1Btn is read at indexes 0 to 4, so it needs at least 5 entries. Its values are sent
        // without conversion.
        eventParams.Add("Badge1Btn[0]", Badge1Btn[0]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge1Btn[1]", Badge1Btn[1]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge1Btn[2]", Badge1Btn[2]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge1Btn[3]", Badge1Btn[3]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge1Btn[4]", Badge1Btn[4]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_Badge2_Flag", Convert.ToInt32(Prog_Gimmic_Badge2_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        // Badge2Btn is read at indexes 0 to 3, so it needs at least 4 entries.
        eventParams.Add("Badge2Btn[0]", Badge2Btn[0]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge2Btn[1]", Badge2Btn[1]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge2Btn[2]", Badge2Btn[2]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge2Btn[3]", Badge2Btn[3]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        // Badge3 and Badge4 only have their flags reported here, with no button array following
        // them.
        eventParams.Add("Prog_Gimmic_Badge3_Flag", Convert.ToInt32(Prog_Gimmic_Badge3_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_Badge4_Flag", Convert.ToInt32(Prog_Gimmic_Badge4_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_Badge5_Flag", Convert.ToInt32(Prog_Gimmic_Badge5_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        // Badge5Btn is read at indexes 0 to 2, so it needs at least 3 entries.
        eventParams.Add("Badge5Btn[0]", Badge5Btn[0]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge5Btn[1]", Badge5Btn[1]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge5Btn[2]", Badge5Btn[2]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_Badge6_Flag", Convert.ToInt32(Prog_Gimmic_Badge6_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        // Badge6Btn and Badge7Btn are each read at indexes 0 to 3.
        eventParams.Add("Badge6Btn[0]", Badge6Btn[0]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge6Btn[1]", Badge6Btn[1]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge6Btn[2]", Badge6Btn[2]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge6Btn[3]", Badge6Btn[3]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_Badge7_Flag", Convert.ToInt32(Prog_Gimmic_Badge7_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge7Btn[0]", Badge7Btn[0]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge7Btn[1]", Badge7Btn[1]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge7Btn[2]", Badge7Btn[2]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Badge7Btn[3]", Badge7Btn[3]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_Badge8_Flag", Convert.ToInt32(Prog_Gimmic_Badge8_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        // Prog_Gimmic_BadgeGetOrder_Flag is passed as it is, not through Convert.ToInt32. Its
        // value reaches the event with its own type.
        eventParams.Add("Prog_Gimmic_BadgeGetOrder_Flag", Prog_Gimmic_BadgeGetOrder_Flag);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        // Prog_Gimmic_BadgeGet_Flag is read at indexes 0 to 7, so it needs at least 8 entries. Its
        // values are sent unconverted.
        eventParams.Add("Prog_Gimmic_BadgeGet_Flag[0]", Prog_Gimmic_BadgeGet_Flag[0]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_BadgeGet_Flag[1]", Prog_Gimmic_BadgeGet_Flag[1]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_BadgeGet_Flag[2]", Prog_Gimmic_BadgeGet_Flag[2]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_BadgeGet_Flag[3]", Prog_Gimmic_BadgeGet_Flag[3]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_BadgeGet_Flag[4]", Prog_Gimmic_BadgeGet_Flag[4]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_BadgeGet_Flag[5]", Prog_Gimmic_BadgeGet_Flag[5]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_BadgeGet_Flag[6]", Prog_Gimmic_BadgeGet_Flag[6]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_BadgeGet_Flag[7]", Prog_Gimmic_BadgeGet_Flag[7]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        // From here on, the door, input, painting and exit-pad states are reported in the order
        // this block lists them.
        eventParams.Add("Prog_Gimmic_BadgeCorrect_Flag", Convert.ToInt32(Prog_Gimmic_BadgeCorrect_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_DoorOpen1_Flag", Convert.ToInt32(Prog_Gimmic_DoorOpen1_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_BadgeInput_Flag", Convert.ToInt32(Prog_Gimmic_BadgeInput_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_PaintingBtn_Flag", Convert.ToInt32(Prog_Gimmic_PaintingBtn_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        // PaintingBtn is read at indexes 0 to 3, so it needs at least 4 entries.
        eventParams.Add("PaintingBtn[0]", PaintingBtn[0]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("PaintingBtn[1]", PaintingBtn[1]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("PaintingBtn[2]", PaintingBtn[2]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("PaintingBtn[3]", PaintingBtn[3]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("Prog_Gimmic_ExitPad_Flag", Convert.ToInt32(Prog_Gimmic_ExitPad_Flag));
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        // ExitPadBtn is read at indexes 0 to 3, so it needs at least 4 entries.
        eventParams.Add("ExitPadBtn[0]", ExitPadBtn[0]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("ExitPadBtn[1]", ExitPadBtn[1]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("ExitPadBtn[2]", ExitPadBtn[2]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        eventParams.Add("ExitPadBtn[3]", ExitPadBtn[3]);
        Analytics.CustomEvent(eventName, eventParams);

        eventName = "GameMain";
        eventParams = new Dictionary<string, object>();
        // The second door flag is the last value reported.
        eventParams.Add("Prog_Gimmic_DoorOpen2_Flag", Convert.ToInt32(Prog_Gimmic_DoorOpen2_Flag));
        Analytics.CustomEvent(eventName, eventParams);
    }

    /// <summary>
    /// Starting the coroutine by its string name lets StopCoroutine("BGM_PlayAdjustment") stop it.
    /// Each re-enable starts a fresh 1.5-second delay. TouchManager.Instance is used here without a
    /// null check, so a TouchManager instance must exist when this object is enabled.
    /// </summary>
    void OnEnable () {
        StartCoroutine("BGM_PlayAdjustment");
        // フリックイベントを登録
        TouchManager.Instance.Drag += new System.EventHandler<CustomInputEventArgs>(this.OnSwipe);
        // Each handler is added once per OnEnable. OnDisable removes the same five, so enable and
        // disable must stay paired, or repeated enables would stack duplicate handlers.
        TouchManager.Instance.TouchStart += new System.EventHandler<CustomInputEventArgs>(this.OnTouchStart);
        TouchManager.Instance.TouchEnd += new System.EventHandler<CustomInputEventArgs>(this.OnTouchEnd);

        TouchManager.Instance.FlickStart += new System.EventHandler<FlickEventArgs>(this.OnFlickStart);
        TouchManager.Instance.FlickComplete += new System.EventHandler<FlickEventArgs>(this.OnFlickComplete);
    }

    IEnumerator BGM_PlayAdjustment()
	{
		// WaitForSeconds counts scaled time. If Time.timeScale is 0, the music does not start
		// until time resumes. Disabling the object before the delay ends stops the coroutine, so
		// track 1 never plays from that run.
		yield return new WaitForSeconds(1.5f);
		SoundManager.Instance.PlayBGM(1);
	}

	/// <summary>
	/// Removing with a newly created delegate still works, because delegate equality compares the
	/// target object and the method. The null check skips removal when no TouchManager instance is
	/// available, for example when it was torn down before this object.
	/// </summary>
	void OnDisable () {
		// インスタンスが生成されていれば、
		if (TouchManager.Instance != null) {
			// フリックイベントを解除
            TouchManager.Instance.Drag -= new System.EventHandler<CustomInputEventArgs>(this.OnSwipe);
            TouchManager.Instance.TouchStart -= new System.EventHandler<CustomInputEventArgs>(this.OnTouchStart);
            TouchManager.Instance.TouchEnd -= new System.EventHandler<CustomInputEventArgs>(this.OnTouchEnd);

            TouchManager.Instance.FlickStart -= new System.EventHandler<FlickEventArgs>(this.OnFlickStart);
			TouchManager.Instance.FlickComplete -= new System.EventHandler<FlickEventArgs>(this.OnFlickComplete);
		}
	}

	//画面をタッチして呼ばれるメソッド
	void OnTouchStart(object sender, CustomInputEventArgs e){
	}

}
