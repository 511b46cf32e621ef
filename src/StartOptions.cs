using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The UI object's settings and flags that Title, GameMain and Pause share: the endings, the pause
/// and input locks, the ad wait, the fade, and the store addresses and ad ids set in the inspector.
/// </summary>
public class StartOptions : MonoBehaviour
{
	//エンディング
	public bool EndingFlag1;
	public bool EndingFlag2;
	public bool OnDisStopFlag;
	//UIによる入力待ち、ポーズ
	public bool InputWait_UI_Flag;
	public bool UIPauseFlag;
	//レビュー依頼
	public bool ReviewAskFlag;
	//広告を出すまでの起動からの秒数
	public float AdWaitTime_Base = 60f;

	//フェード
	public AnimationClip fadeColorAnimationClip;
	public Animator animColorFade;

	//ストアURL
	public string Title_CaldatixLogo_AURL;
	public string Title_CaldatixLogo_iURL_JP;
	public string Title_CaldatixLogo_iURL_US;
	public string GameMain_icon_CirclePR1_AURL;
	public string GameMain_icon_CirclePR1_iURL_JP;
	public string GameMain_icon_CirclePR1_iURL_US;
	public string GameMain_icon_CirclePR2_AURL;
	public string GameMain_icon_CirclePR2_iURL_JP;
	public string GameMain_icon_CirclePR2_iURL_US;

	//i-mobile広告ID
	public string A_IMOBILE_BANNER_PID;
	public string A_IMOBILE_BANNER_MID;
	public string A_IMOBILE_BANNER_SID;
	public string A_IMOBILE_INTERSTITIAL_PID;
	public string A_IMOBILE_INTERSTITIAL_MID;
	public string A_IMOBILE_INTERSTITIAL_SID;
	public string i_IMOBILE_BANNER_PID;
	public string i_IMOBILE_BANNER_MID;
	public string i_IMOBILE_BANNER_SID;
	public string i_IMOBILE_INTERSTITIAL_PID;
	public string i_IMOBILE_INTERSTITIAL_MID;
	public string i_IMOBILE_INTERSTITIAL_SID;
	public string i_IPAD_BANNER_PID;
	public string i_IPAD_BANNER_MID;
	public string i_IPAD_BANNER_SID;

	//GameMain.UpdateからInvokeで呼ばれる
	public void LoadEnding () {
		SceneManager.LoadScene("Ending");
	}
}
