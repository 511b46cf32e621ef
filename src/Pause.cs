using UnityEngine;

/// <summary>
/// The pause panel on the UI object. GameMain sets StartOptions.UIPauseFlag and calls Update on the
/// options tap; the panel's resume button undoes the pause.
/// </summary>
public class Pause : MonoBehaviour
{
	public GameObject panelPause;

	public void Update () {
		StartOptions options = GetComponent<StartOptions>();
		if (options.UIPauseFlag && !options.InputWait_UI_Flag) {
			//時間を止め、入力を止める
			Time.timeScale = 0f;
			options.InputWait_UI_Flag = true;
			panelPause.SetActive(true);
		}
	}

	//再開ボタン
	public void Resume () {
		StartOptions options = GetComponent<StartOptions>();
		options.UIPauseFlag = false;
		options.InputWait_UI_Flag = false;
		Time.timeScale = 1f;
		panelPause.SetActive(false);
	}
}
