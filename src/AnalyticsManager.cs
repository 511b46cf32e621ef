using UnityEngine;

/// <summary>
/// Holds the counters that Title and GameMain send with their analytics events. It is kept across
/// scene loads, so the counts run for the whole session.
/// </summary>
public class AnalyticsManager : SingletonMonoBehaviour<AnalyticsManager>
{
	//タイトル
	public int AnTitle_Init;
	public int AnTitle_InitAd;
	public int AnTitle_iMobileBanner;
	public int AnTitle_BackGo;
	public int AnTitle_BackRetrun;
	public int AnTitle_BackRetrunAd;
	public int AnTitle_OtherApp_Ads;
	public int AnTitle_OtherApp_Page;
	public int AnTitle_UnityAds;
	public int AnTitle_UnityAds_OnFinished;
	public int AnTitle_UnityAds_OnFailed;
	public int AnTitle_UnityAds_OnSkipped;
	public int AnTitle_CaldatixLogo;
	//ゲーム
	public int AnGameMain_Options;
	public int AnGameMain_icon_CirclePR1;
	public int AnGameMain_icon_CirclePR2;
	public int AnGameMain_MovieAD;
	public int AnGameMain_UnityAds_OnFinished;
	public int AnGameMain_UnityAds_OnFailed;
	public int AnGameMain_UnityAds_OnSkipped;

	void Awake () {
		//シーンをまたいで残す
		DontDestroyOnLoad(gameObject);
	}
}
