/*
 * Turns a completed mouse or touch tap into game actions. A press stores its screen position. The
 * release counts as a tap only if it lies within OnTouchrange_play pixels of the press on both
 * axes and FlickFlag is clear; then the name of the 2D collider under the point picks the action.
 * With the item window closed, a large switch moves between views, picks up items, turns lock
 * dials and starts named coroutines when a combination matches. With it open, ordered passes
 * combine, reselect or put away items. All state is kept in GameMain fields and changed in place.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameMain : MonoBehaviour
{
	/// <summary>
	/// Takes no arguments and returns nothing; every effect lands on GameMain fields, scene
	/// renderers, sounds, coroutines or analytics. Input.GetMouseButtonDown and GetMouseButtonUp
	/// are true only in the single frame of the press or the release, so this has to be called
	/// every frame. The press position stored in one call is read by a later call, when the release
	/// arrives.
	/// </summary>
	private void OnTouchEV()
	{
		// Whenever OPEnd_Flag is set, NotInputAd_Flag is forced on here, so the stamp below is
		// refreshed on that call whether or not there was any input.
		if(OPEnd_Flag == true){
			NotInputAd_Flag = true;
		}
		if(NotInputAd_Flag == true){
			// Time.realtimeSinceStartup is unaffected by Time.timeScale, so the stamp keeps
			// tracking real elapsed time even when gameplay time is slowed or stopped.
			NotInputAd_OnTime = Time.realtimeSinceStartup;
			NotInputAd_TimeInputFlag = true;
		}

		// Both the game's own wait flag and the wait flag on the StartOptions component must be
		// clear for a press or release to be seen at all. A press made while blocked is not
		// recorded, so a later release is compared against the previous press position.
		if(InputWait_Flag == false && UIObj.GetComponent<StartOptions>().InputWait_UI_Flag == false){
			// Only the frame of the press records the start position; holding the button down does
			// not update it.
			if (Input.GetMouseButtonDown (0)) {
				// The start position is kept in screen pixels in two fields, so the release, which
				// arrives in a later frame, can be compared with it.
				OnTouchStart_x = Input.mousePosition.x; //タップした位置を取得
				OnTouchStart_y = Input.mousePosition.y; //タップした位置を取得
			}
			// 離した位置で判定する
			if (Input.GetMouseButtonUp (0)) {
				// Set by the branches that close the description, leave the opening, open options,
				// hit BottomScreen or change view; it lives only for this release.
				bool Description_Touch_Flag = false;

				// Logs the release position in screen pixels, the same space as the stored press
				// position.
				string touchLog = string.Format ("OnTouchEnd X={0} Y={1}", Input.mousePosition.x, Input.mousePosition.y);
				Debug.Log (touchLog);
				// Tap test: the press must lie within OnTouchrange_play pixels of the release on
				// each axis separately, which makes a square window rather than a circle, and
				// FlickFlag must be false. With a range of 10, a press at (100,200) and a release
				// at (108,195) differ by 8 and 5 and count as a tap. A release at (115,200)
				// differs by 15 on x, and nothing happens at all, not even a sound.
				if (OnTouchStart_x <= Input.mousePosition.x + OnTouchrange_play && OnTouchStart_x >= Input.mousePosition.x - OnTouchrange_play
					&& OnTouchStart_y <= Input.mousePosition.y + OnTouchrange_play && OnTouchStart_y >= Input.mousePosition.y - OnTouchrange_play && FlickFlag == false) {
					// Two modes: with the item window closed the tap acts on the scene; with it
					// open, the item-window passes in the else branch handle it.
					if (ItemWindow_Flag == false) {
						// Screen pixels are converted to world space through the camera tagged
						// MainCamera; the 2D overlap query below uses only x and y of the result.
						aTapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
						// Every 2D collider that contains the point is returned. The code below
						// acts on element 0, except when element 0 is one of the two cover
						// colliders tested next.
						Collider2D[] colliderArr = Physics2D.OverlapPointAll(aTapPoint);
						// Debug log of every hit, handy for checking which collider names the
						// switch will receive.
						for (int i = 0; i < colliderArr.Length; ++ i) {
							Debug.Log("colliderArr" + colliderArr.Length + ":" + colliderArr[i].name);
						}
						// With no hits, the tap falls to the else-if at the end, which clicks
						// unless the description is open.
						if (colliderArr.Length >= 1) {
							GameObject target;
							// && binds tighter than ||, so this reads: two or more hits and the
							// first is BottomScreen, or two or more hits and the first is
							// DescriptionEnd. In either case the second hit is used, so a
							// full-screen cover does not swallow the object beneath it. Hits
							// [BottomScreen, move_view_3] give move_view_3; [BottomScreen] alone
							// gives BottomScreen.
							if (colliderArr.Length >= 2 && colliderArr[0].name == "BottomScreen" || colliderArr.Length >= 2 && colliderArr[0].name == "DescriptionEnd") {//一番
								target = colliderArr [1].transform.gameObject;
								Debug.Log("実行：" + target.name);
							} else {//一番
								target = colliderArr [0].transform.gameObject;
								Debug.Log("実行：" + target.name);
							}
							// While the description overlay is up, only a target named
							// DescriptionEnd does anything, and every tap with a hit ends the
							// method here without reaching the switch. When DescriptionEnd lies
							// over another hit, that hit is chosen above, so the close happens
							// only when DescriptionEnd is the sole hit or lies second under
							// BottomScreen.
							if (DescriptionFlag == true) {
								if (target.name == "DescriptionEnd") {
									Description_Touch_Flag = true;
									DescriptionFlag = false;
									DescriptionObj.SetActive (false);
									SoundManager.Instance.PlaySE (SE_CLICK);
								}
								// Returning here also skips the FirstItemGet_Flag step at the end
								// of release handling.
								return;
							} else {
								// Dispatch is by GameObject name, so each case string has to match
								// a scene object exactly. An object renamed in the scene drops to
								// default and only clicks.
								switch (target.name) {
								// Both language versions of the opening do the same thing. They
								// hide it and show base view 0 directly through Views rather than
								// through Change_ViewSpot. They also set OPEnd_Flag and
								// NotInputAd_Flag, so the next calls refresh the idle stamp.
								case "Opening_jp":
									OPObj.SetActive (false);
									SoundManager.Instance.PlaySE (SE_CLICK);
									Description_Touch_Flag = true;
									Views [_00_VIEW_BASE0].SetActive (true);
									OPEnd_Flag = true;
									NotInputAd_Flag = true;
									break;
								// Identical to the Opening_jp case; any change to one has to be
								// copied to the other.
								case "Opening_us":
									OPObj.SetActive (false);
									SoundManager.Instance.PlaySE (SE_CLICK);
									Description_Touch_Flag = true;
									Views [_00_VIEW_BASE0].SetActive (true);
									OPEnd_Flag = true;
									NotInputAd_Flag = true;
									break;
								// The counter lives on the AnalyticsManager singleton and is
								// incremented before it is sent, so each GameMain event carries
								// the running total rather than 1: the third tap sends 3.
								case "icon_options"://オプション
									SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_Options++;
									Analytics.CustomEvent("GameMain", new Dictionary<string, object>
									{ {"AnGameMain_Options",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_Options } });
									Description_Touch_Flag = true;
									// The pause flag is set before Pause.Update is called
									// directly, so that Update sees the request in this same
									// frame; reversing the two calls would make it run without the
									// request.
									UIObj.GetComponent<StartOptions>().UIPauseFlag = true;
									UIObj.GetComponent<Pause>().Update();
									break;
								// Counts the tap, then opens an external link picked by platform.
								// Android uses the Android field, and iPhone picks the Japanese or
								// the other-language field. Any other platform, such as the
								// editor, sends the analytics event but opens nothing.
								case "icon_CirclePR1":
									SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_icon_CirclePR1++;
									Analytics.CustomEvent("GameMain", new Dictionary<string, object>
										{ {"AnGameMain_icon_CirclePR1",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_icon_CirclePR1 } });
									if (Application.platform == RuntimePlatform.Android) {
										Application.OpenURL (UIObj.GetComponent<StartOptions> ().GameMain_icon_CirclePR1_AURL);
									} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
										// SystemLanguage.Japanese.ToString() yields Japanese, so
										// every other system language gets the US link.
										string st = Application.systemLanguage.ToString ();
										if (st == "Japanese") {
											Application.OpenURL (UIObj.GetComponent<StartOptions> ().GameMain_icon_CirclePR1_iURL_JP);
										} else {
											Application.OpenURL (UIObj.GetComponent<StartOptions> ().GameMain_icon_CirclePR1_iURL_US);
										}
									}
									break;
								// Same flow as icon_CirclePR1, using the PR2 analytics counter and
								// link fields.
								case "icon_CirclePR2":
									SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_icon_CirclePR2++;
									Analytics.CustomEvent("GameMain", new Dictionary<string, object>
										{ {"AnGameMain_icon_CirclePR2",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_icon_CirclePR2 } });
									if (Application.platform == RuntimePlatform.Android) {
										Application.OpenURL (UIObj.GetComponent<StartOptions> ().GameMain_icon_CirclePR2_AURL);
									} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
										string st = Application.systemLanguage.ToString ();
										if (st == "Japanese") {
											Application.OpenURL (UIObj.GetComponent<StartOptions> ().GameMain_icon_CirclePR2_iURL_JP);
										} else {
											Application.OpenURL (UIObj.GetComponent<StartOptions> ().GameMain_icon_CirclePR2_iURL_US);
										}
									}
									break;
								// Taps on item slots while the window is closed pass the slot
								// index to Dis_ItemSelect; only slots 0 to 6 have cases in this
								// mode.
								case "itemget0":
									Dis_ItemSelect (0);
									break;
								case "itemget1":
									Dis_ItemSelect (1);
									break;
								case "itemget2":
									Dis_ItemSelect (2);
									break;
								case "itemget3":
									Dis_ItemSelect (3);
									break;
								case "itemget4":
									Dis_ItemSelect (4);
									break;
								case "itemget5":
									Dis_ItemSelect (5);
									break;
								case "itemget6":
									Dis_ItemSelect (6);
									break;
								// BottomScreen is the target only when it is the sole hit. The tap
								// is marked handled and makes no sound, unlike default.
								case "BottomScreen":
									Description_Touch_Flag = true;
									break;
								// Every view move follows the same order: Change_ViewSpotInit,
								// then ViewSpot saved into a return slot, then Change_ViewSpot
								// with the destination constant, then the move sound. The save
								// comes before the Change_ViewSpot call, so it holds ViewSpot as
								// it was when the tap happened.
								case "move_view_1":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_01_VIEW_BASE1);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_2":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_02_VIEW_BASE2);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_3":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_03_VIEW_BASE3);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_4":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_04_VIEW_BASE4);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_5":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_05_VIEW_BASE5);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_6":
									// Gated on the Badge6 puzzle: while Prog_Gimmic_Badge6_Flag is
									// set, a tap here only clicks and this zoom view is not
									// entered.
									if(Prog_Gimmic_Badge6_Flag == false){
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot (_06_VIEW_ZOOM0);
										Description_Touch_Flag = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "move_view_7":
									// Same kind of gate as move_view_6, keyed to
									// Prog_Gimmic_Badge5_Flag for _07_VIEW_ZOOM1.
									if(Prog_Gimmic_Badge5_Flag == false){
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot (_07_VIEW_ZOOM1);
										Description_Touch_Flag = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "move_view_8":
									// Gated on Prog_Gimmic_Badge4_Flag, the same flag that stops
									// the 8_Btn buttons further down.
									if(Prog_Gimmic_Badge4_Flag == false){
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot (_08_VIEW_ZOOM2);
										Description_Touch_Flag = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "move_view_9":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_09_VIEW_ZOOM3);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_10":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_10_VIEW_ZOOM4);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_11":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_11_VIEW_ZOOM5);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_12":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_12_VIEW_ZOOM6);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_13":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_13_VIEW_ZOOM7);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_14":
									// Gated on Prog_Gimmic_Badge3_Flag, the same flag that stops
									// the 14_ArrowL and 14_ArrowR buttons.
									if(Prog_Gimmic_Badge3_Flag == false){
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot (_14_VIEW_ZOOM8);
										Description_Touch_Flag = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "move_view_15":
									// Gated on Prog_Gimmic_Badge7_Flag, which also freezes the
									// 15_Number dials.
									if(Prog_Gimmic_Badge7_Flag == false){
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot (_15_VIEW_ZOOM9);
										Description_Touch_Flag = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "move_view_16":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_16_VIEW_ZOOM10);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_17":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_17_VIEW_ZOOM11);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_18":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
                                    Change_ViewSpot (_18_VIEW_ZOOM12);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
								    break;
								case "move_view_19":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_19_VIEW_ZOOM13);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
								    break;
								case "move_view_20":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_20_VIEW_ZOOM14);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_21":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_21_VIEW_ZOOM15);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_22":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_22_VIEW_ZOOM16);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								// Unlike most moves, this one saves into ViewReturn2 and leaves
								// ViewReturn untouched. Moves 31, 33 to 37 and 40 to 47 use the
								// same second slot. This case also calls PlayAdMovie and counts it
								// on each entry into the view.
								case "move_view_23":
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot (_23_VIEW_ZOOM17);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									//広告を挿入
									PlayAdMovie();
									Debug.Log("UnityAds実行タイミング");
									// Same running-total analytics pattern as the options icon;
									// the 23_MovieAD case feeds the same counter.
									SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_MovieAD++;
									Analytics.CustomEvent("GameMain", new Dictionary<string, object>
										{ {"AnGameMain_MovieAD",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_MovieAD } });
									break;
								case "move_view_24":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_24_VIEW_ZOOM18);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_25":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_25_VIEW_ZOOM19);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_26":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_26_VIEW_ZOOM20);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_27":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_27_VIEW_ZOOM21);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_28":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_28_VIEW_ZOOM22);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_29":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_29_VIEW_ZOOM23);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_30":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_30_VIEW_ZOOM24);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_31":
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot (_31_VIEW_ZOOM25);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_32":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_32_VIEW_ZOOM26);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_33":
									// Besides saving into ViewReturn2, this move is refused while
									// Prog_Gimmic_BadgeInput_Flag is set, so the badge-input view
									// can be entered only while that puzzle is unsolved.
									if (Prog_Gimmic_BadgeInput_Flag == false) {
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot (_33_VIEW_ZOOM27);
										Description_Touch_Flag = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
									} else {
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "move_view_34":
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot (_34_VIEW_ZOOM28);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_35":
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot (_35_VIEW_ZOOM29);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_36":
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot (_36_VIEW_ZOOM30);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_37":
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot (_37_VIEW_ZOOM31);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_38":
									// Gated on Prog_Gimmic_Badge2_Flag, the flag that also freezes
									// the 38_Number dials.
									if(Prog_Gimmic_Badge2_Flag == false){
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot (_38_VIEW_ZOOM32);
										Description_Touch_Flag = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "move_view_39":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_39_VIEW_ZOOM33);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_40":
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot (_40_VIEW_ZOOM34);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_41":
									// Gated on Prog_Gimmic_Badge1_Flag and saved into ViewReturn2;
									// the 41_Number dials check the same flag.
									if(Prog_Gimmic_Badge1_Flag == false){
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot (_41_VIEW_ZOOM35);
										Description_Touch_Flag = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "move_view_42":
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot (_42_VIEW_ZOOM36);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_43":
									// Gated on Prog_Gimmic_Badge8_Flag, which the 43_Badge_Col
									// pickup sets, so this view cannot be entered again after that
									// badge is taken.
									if(Prog_Gimmic_Badge8_Flag == false){
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot (_43_VIEW_ZOOM37);
										Description_Touch_Flag = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "move_view_44":
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot (_44_VIEW_ZOOM38);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_45":
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot (_45_VIEW_ZOOM39);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_46":
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot (_46_VIEW_ZOOM40);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_47":
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot (_47_VIEW_ZOOM41);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_48":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_48_VIEW_ZOOM42);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_49":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_49_VIEW_ZOOM43);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_50":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_50_VIEW_ZOOM44);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_51":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_51_VIEW_ZOOM45);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_52":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_52_VIEW_ZOOM46);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								// The L and R buttons join base views 0 to 5 in a ring.
								// LBtn_view_n goes to n-1 and RBtn_view_n goes to n+1, wrapping at
								// the ends, so LBtn_view_0 goes to 5 and RBtn_view_5 goes to 0.
								// For n = 3, L gives 2 and R gives 4.
								case "LBtn_view_0":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_05_VIEW_BASE5);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "RBtn_view_0":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_01_VIEW_BASE1);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "LBtn_view_1":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_00_VIEW_BASE0);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "RBtn_view_1":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_02_VIEW_BASE2);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "LBtn_view_2":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_01_VIEW_BASE1);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "RBtn_view_2":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_03_VIEW_BASE3);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "LBtn_view_3":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_02_VIEW_BASE2);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "RBtn_view_3":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_04_VIEW_BASE4);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "LBtn_view_4":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_03_VIEW_BASE3);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "RBtn_view_4":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_05_VIEW_BASE5);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "LBtn_view_5":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_04_VIEW_BASE4);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "RBtn_view_5":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot (_00_VIEW_BASE0);
									Description_Touch_Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								// Return buttons call Change_ViewSpotInit and then ReturnView with
								// no destination. No return case writes ViewReturn or ViewReturn2,
								// so where the player goes is decided inside ReturnView.
								case "Return_view_1":
									Change_ViewSpotInit();
									ReturnView();
									break;
								case "Return_view_2":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_3":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_4":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_5":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_6":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_7":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_8":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								// Two-stage back. If either loupe overlay of this view is showing,
								// the first tap hides both, clears both flags and stays in the
								// view. Only a tap with neither overlay showing leaves.
								case "Return_view_9":
									if(Prog_Gimmic_Loupe9_2_Flag == true || Prog_Gimmic_Loupe9_3_Flag == true){
										Obj_9_zoom3_2.GetComponent<Renderer>().enabled = false;
										Obj_9_zoom3_3.GetComponent<Renderer>().enabled = false;
										Prog_Gimmic_Loupe9_2_Flag = false;
										Prog_Gimmic_Loupe9_3_Flag = false;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
									}else{
										Change_ViewSpotInit();
	                                    ReturnView();
									}
									break;
								// Same two-stage back as Return_view_9, using the view 10 loupe
								// overlays and flags.
								case "Return_view_10":
									if(Prog_Gimmic_Loupe10_2_Flag == true || Prog_Gimmic_Loupe10_3_Flag == true){
										Obj_10_zoom4_2.GetComponent<Renderer>().enabled = false;
										Obj_10_zoom4_3.GetComponent<Renderer>().enabled = false;
										Prog_Gimmic_Loupe10_2_Flag = false;
										Prog_Gimmic_Loupe10_3_Flag = false;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
									}else{
										Change_ViewSpotInit();
	                                    ReturnView();
									}
									break;
								case "Return_view_11":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_12":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_13":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_14":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_15":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_16":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_17":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_18":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_19":
									Change_ViewSpotInit();
                                    ReturnView();
								    break;
								case "Return_view_20":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_21":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_22":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_23":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_24":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_25":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_26":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_27":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_28":
									Change_ViewSpotInit();
                                    ReturnView();
								    break;
								case "Return_view_29":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_30":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_31":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_32":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								// Leaving the badge-input view with a partial entry cancels it.
								// For example, with the order counter at 3 and the puzzle
								// unsolved, the Obj_BadgeNot renderer of every collected badge is
								// disabled and Dis_ItemGet(0) is called. All eight slots then go
								// back to -1 and the counter to 0, so the next visit starts from
								// an empty entry.
								case "Return_view_33":
									Change_ViewSpotInit();
                                    ReturnView();
									if(Prog_Gimmic_BadgeInput_Flag == false && Prog_Gimmic_BadgeInputOrder_Flag >= 1){
										if(Prog_Item_Badge_Flag[0] == true){Obj_BadgeNot1.GetComponent<Renderer>().enabled = false;}
										if(Prog_Item_Badge_Flag[1] == true){Obj_BadgeNot2.GetComponent<Renderer>().enabled = false;}
										if(Prog_Item_Badge_Flag[2] == true){Obj_BadgeNot3.GetComponent<Renderer>().enabled = false;}
										if(Prog_Item_Badge_Flag[3] == true){Obj_BadgeNot4.GetComponent<Renderer>().enabled = false;}
										if(Prog_Item_Badge_Flag[4] == true){Obj_BadgeNot5.GetComponent<Renderer>().enabled = false;}
										if(Prog_Item_Badge_Flag[5] == true){Obj_BadgeNot6.GetComponent<Renderer>().enabled = false;}
										if(Prog_Item_Badge_Flag[6] == true){Obj_BadgeNot7.GetComponent<Renderer>().enabled = false;}
										if(Prog_Item_Badge_Flag[7] == true){Obj_BadgeNot8.GetComponent<Renderer>().enabled = false;}
										Dis_ItemGet (0);
										// Eight slots, matching the eight badge flags and the
										// eight 33_zoom27_2_Badge buttons; -1 is the value written
										// into every slot.
										for(int i = 0; i < 8; i++){
											BadgeInputBtn[i] = -1;
										}
										Prog_Gimmic_BadgeInputOrder_Flag = 0;
									}
									break;
								case "Return_view_34":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_35":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_36":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_37":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_38":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_39":
                                    Change_ViewSpotInit();
                                    ReturnView();
								    break;
								case "Return_view_40":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_41":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_42":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_43":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_44":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_45":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_46":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_47":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_48":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_49":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_50":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_51":
									Change_ViewSpotInit();
                                    ReturnView();
									break;
								case "Return_view_52":
									// Same two-stage back for view 52 and its two loupe overlays.
									if(Prog_Gimmic_Loupe52_2_Flag == true || Prog_Gimmic_Loupe52_3_Flag == true){
										Obj_52_zoom46_2.GetComponent<Renderer>().enabled = false;
										Obj_52_zoom46_3.GetComponent<Renderer>().enabled = false;
										Prog_Gimmic_Loupe52_2_Flag = false;
										Prog_Gimmic_Loupe52_3_Flag = false;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
									}else{
										Change_ViewSpotInit();
	                                    ReturnView();
									}
									break;
								// Item pickup pattern. The first tap sets the item flag, enables
								// the renderers of the ...Not objects named for each view that
								// shows the item, and calls Dis_ItemGet with the item index:
								// pencil 1, sharpener 2, loupe 3, memo 4. While the flag is set,
								// later taps only click.
								case "32_zoom26_2_PencilNot":
									if(Prog_Item_Pencil_Flag == false){
										Prog_Item_Pencil_Flag = true;
										Obj_3_base3_2_PencilNot.GetComponent<Renderer>().enabled = true;
										Obj_32_zoom26_2_PencilNot.GetComponent<Renderer>().enabled = true;
										Dis_ItemGet(1);//アイテム取得
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// The sharpener can be taken from two colliders. Both cases set
								// the same flag and the same three renderers, so after either one
								// is tapped the other only clicks; their bodies have to stay
								// identical.
								case "16_zoom10_2_SharpenerNot":
									if(Prog_Item_Sharpener_Flag == false){
										Prog_Item_Sharpener_Flag = true;
										Obj_1_base1_2_SharpenerNot.GetComponent<Renderer>().enabled = true;
										Obj_4_base4_2_SharpenerNot.GetComponent<Renderer>().enabled = true;
										Obj_16_zoom10_2_SharpenerNot.GetComponent<Renderer>().enabled = true;
										Dis_ItemGet(2);//アイテム取得
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "4_base4_2_SharpenerNot":
									if(Prog_Item_Sharpener_Flag == false){
										Prog_Item_Sharpener_Flag = true;
										Obj_1_base1_2_SharpenerNot.GetComponent<Renderer>().enabled = true;
										Obj_4_base4_2_SharpenerNot.GetComponent<Renderer>().enabled = true;
										Obj_16_zoom10_2_SharpenerNot.GetComponent<Renderer>().enabled = true;
										Dis_ItemGet(2);//アイテム取得
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "31_zoom25_2_LoupeNot":
									if(Prog_Item_Loupe_Flag == false){
										Prog_Item_Loupe_Flag = true;
										Obj_30_zoom24_2_LoupeNot.GetComponent<Renderer>().enabled = true;
										Obj_31_zoom25_2_LoupeNot.GetComponent<Renderer>().enabled = true;
										Dis_ItemGet(3);//アイテム取得
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Memo pickup from two colliders, mirrored like the sharpener,
								// updating four view objects.
								case "16_zoom10_2_MemoNot":
									if(Prog_Item_Memo_Flag == false){
										Prog_Item_Memo_Flag = true;
										Obj_1_base1_2_MemoNot.GetComponent<Renderer>().enabled = true;
										Obj_2_base2_2_MemoNot.GetComponent<Renderer>().enabled = true;
										Obj_4_base4_2_MemoNot.GetComponent<Renderer>().enabled = true;
										Obj_16_zoom10_2_MemoNot.GetComponent<Renderer>().enabled = true;
										Dis_ItemGet(4);//アイテム取得
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "4_base4_2_MemoNot":
									if(Prog_Item_Memo_Flag == false){
										Prog_Item_Memo_Flag = true;
										Obj_1_base1_2_MemoNot.GetComponent<Renderer>().enabled = true;
										Obj_2_base2_2_MemoNot.GetComponent<Renderer>().enabled = true;
										Obj_4_base4_2_MemoNot.GetComponent<Renderer>().enabled = true;
										Obj_16_zoom10_2_MemoNot.GetComponent<Renderer>().enabled = true;
										Dis_ItemGet(4);//アイテム取得
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Badge 8 is element 7 of Prog_Item_Badge_Flag. Taking it also
								// sets Prog_Gimmic_Badge8_Flag, which blocks move_view_43, and
								// leaves the view at once through ReturnView. After that the
								// badge's Not object is hidden, and the pickup is recorded with
								// Dis_ItemGet(0) and BadgeGetOrder(8). A repeat tap does nothing,
								// not even a click.
								case "43_Badge_Col":
									if(Prog_Item_Badge_Flag[7] == false){
										Prog_Item_Badge_Flag[7] = true;
										Prog_Gimmic_Badge8_Flag = true;
										Change_ViewSpotInit();
			                            ReturnView();//戻る
										Obj_BadgeNot8.GetComponent<Renderer>().enabled = false;
										Dis_ItemGet (0);
										BadgeGetOrder (8);
									}
									break;
								// Each of the eight badge buttons sends its index to BadgeInput,
								// but only once Prog_Gimmic_BadgeGetOrder_Flag has reached 1 and
								// while the input puzzle is unsolved; otherwise the tap clicks.
								case "33_zoom27_2_Badge0":
									if(Prog_Gimmic_BadgeGetOrder_Flag >= 1 && Prog_Gimmic_BadgeInput_Flag == false){
										BadgeInput(0);
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "33_zoom27_2_Badge1":
									if(Prog_Gimmic_BadgeGetOrder_Flag >= 1 && Prog_Gimmic_BadgeInput_Flag == false){
										BadgeInput(1);
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "33_zoom27_2_Badge2":
									if(Prog_Gimmic_BadgeGetOrder_Flag >= 1 && Prog_Gimmic_BadgeInput_Flag == false){
										BadgeInput(2);
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "33_zoom27_2_Badge3":
									if(Prog_Gimmic_BadgeGetOrder_Flag >= 1 && Prog_Gimmic_BadgeInput_Flag == false){
										BadgeInput(3);
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "33_zoom27_2_Badge4":
									if(Prog_Gimmic_BadgeGetOrder_Flag >= 1 && Prog_Gimmic_BadgeInput_Flag == false){
										BadgeInput(4);
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "33_zoom27_2_Badge5":
									if(Prog_Gimmic_BadgeGetOrder_Flag >= 1 && Prog_Gimmic_BadgeInput_Flag == false){
										BadgeInput(5);
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "33_zoom27_2_Badge6":
									if(Prog_Gimmic_BadgeGetOrder_Flag >= 1 && Prog_Gimmic_BadgeInput_Flag == false){
										BadgeInput(6);
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "33_zoom27_2_Badge7":
									if(Prog_Gimmic_BadgeGetOrder_Flag >= 1 && Prog_Gimmic_BadgeInput_Flag == false){
										BadgeInput(7);
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								// Ad without a view change, counted in the same AnGameMain_MovieAD
								// total as move_view_23.
								case "23_MovieAD":
									//広告を挿入
									PlayAdMovie();
									Debug.Log("UnityAds実行タイミング");
									SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_MovieAD++;
									Analytics.CustomEvent("GameMain", new Dictionary<string, object>
										{ {"AnGameMain_MovieAD",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_MovieAD } });
									break;
								// Both door colliders only play a sound; neither changes any
								// state.
								case "30_Door_Col":
									SoundManager.Instance.PlaySE(SE_SLIDINGOPEN);
									break;
								case "40_Door_Col":
									SoundManager.Instance.PlaySE(SE_DOORNOTOPEN);
									break;
								// Each clear box is one-shot. The first tap plays the drop sound,
								// shows the overlay and sets the flag. Later taps are silent
								// because there is no else branch.
								case "34_zoom28_2":
									if(Prog_Gimmic_ClearBoxBlue_Flag == false){
										SoundManager.Instance.PlaySE(SE_6PENCEDROP);
										Obj_34_zoom28_2.GetComponent<Renderer>().enabled = true;
										Prog_Gimmic_ClearBoxBlue_Flag = true;
									}
									break;
								case "35_zoom29_2":
									if(Prog_Gimmic_ClearBoxGreen_Flag == false){
										SoundManager.Instance.PlaySE(SE_6PENCEDROP);
										Obj_35_zoom29_2.GetComponent<Renderer>().enabled = true;
										Prog_Gimmic_ClearBoxGreen_Flag = true;
									}
									break;
								case "36_zoom30_2":
									if(Prog_Gimmic_ClearBoxRed_Flag == false){
										SoundManager.Instance.PlaySE(SE_6PENCEDROP);
										Obj_36_zoom30_2.GetComponent<Renderer>().enabled = true;
										Prog_Gimmic_ClearBoxRed_Flag = true;
									}
									break;
								case "37_zoom31_2":
									if(Prog_Gimmic_ClearBoxYellow_Flag == false){
										SoundManager.Instance.PlaySE(SE_6PENCEDROP);
										Obj_37_zoom31_2.GetComponent<Renderer>().enabled = true;
										Prog_Gimmic_ClearBoxYellow_Flag = true;
									}
									break;
								// Badge1 lock: five dials, each cycling 0 to 5. A press increments
								// its dial, wraps 6 back to 0, pushes the value to the dial's
								// Roll_Number display, then checks all five. At 3,4,4,5,4 the
								// Badge1Clear coroutine starts. A dial showing 5 goes to 0 on the
								// next press.
								case "41_Number_0":
									if(Prog_Gimmic_Badge1_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge1Btn[0]++;
										if(Badge1Btn[0] >= 6){Badge1Btn[0] = 0;}
										// The display is updated before the check, so the final
										// digit is shown even on the press that solves the lock.
										Obj_41_Number_0.GetComponent<Roll_Number>().SetNumber(Badge1Btn[0]);
										Debug.Log ("aaaaa:" + Badge1Btn[0] + Badge1Btn[1] + Badge1Btn[2] + Badge1Btn[3] + Badge1Btn[4]);
										if(Badge1Btn[0] == 3 && Badge1Btn[1] == 4 && Badge1Btn[2] == 4 && Badge1Btn[3] == 5 && Badge1Btn[4] == 4){
											// Coroutines are started by string name, so the string
											// must match an IEnumerator method on this component;
											// a misspelling is not caught at compile time.
											StartCoroutine("Badge1Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Same as dial 0, for dial 1. The combination check is repeated in
								// each dial case, so a new target has to be written into all five.
								case "41_Number_1":
									if(Prog_Gimmic_Badge1_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge1Btn[1]++;
										if(Badge1Btn[1] >= 6){Badge1Btn[1] = 0;}
										Obj_41_Number_1.GetComponent<Roll_Number>().SetNumber(Badge1Btn[1]);
										Debug.Log ("aaaaa:" + Badge1Btn[0] + Badge1Btn[1] + Badge1Btn[2] + Badge1Btn[3] + Badge1Btn[4]);
										if(Badge1Btn[0] == 3 && Badge1Btn[1] == 4 && Badge1Btn[2] == 4 && Badge1Btn[3] == 5 && Badge1Btn[4] == 4){
											StartCoroutine("Badge1Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "41_Number_2":
									if(Prog_Gimmic_Badge1_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge1Btn[2]++;
										if(Badge1Btn[2] >= 6){Badge1Btn[2] = 0;}
										Obj_41_Number_2.GetComponent<Roll_Number>().SetNumber(Badge1Btn[2]);
										Debug.Log ("aaaaa:" + Badge1Btn[0] + Badge1Btn[1] + Badge1Btn[2] + Badge1Btn[3] + Badge1Btn[4]);
										if(Badge1Btn[0] == 3 && Badge1Btn[1] == 4 && Badge1Btn[2] == 4 && Badge1Btn[3] == 5 && Badge1Btn[4] == 4){
											StartCoroutine("Badge1Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "41_Number_3":
									if(Prog_Gimmic_Badge1_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge1Btn[3]++;
										if(Badge1Btn[3] >= 6){Badge1Btn[3] = 0;}
										Obj_41_Number_3.GetComponent<Roll_Number>().SetNumber(Badge1Btn[3]);
										Debug.Log ("aaaaa:" + Badge1Btn[0] + Badge1Btn[1] + Badge1Btn[2] + Badge1Btn[3] + Badge1Btn[4]);
										if(Badge1Btn[0] == 3 && Badge1Btn[1] == 4 && Badge1Btn[2] == 4 && Badge1Btn[3] == 5 && Badge1Btn[4] == 4){
											StartCoroutine("Badge1Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "41_Number_4":
									if(Prog_Gimmic_Badge1_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge1Btn[4]++;
										if(Badge1Btn[4] >= 6){Badge1Btn[4] = 0;}
										Obj_41_Number_4.GetComponent<Roll_Number>().SetNumber(Badge1Btn[4]);
										Debug.Log ("aaaaa:" + Badge1Btn[0] + Badge1Btn[1] + Badge1Btn[2] + Badge1Btn[3] + Badge1Btn[4]);
										if(Badge1Btn[0] == 3 && Badge1Btn[1] == 4 && Badge1Btn[2] == 4 && Badge1Btn[3] == 5 && Badge1Btn[4] == 4){
											StartCoroutine("Badge1Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Badge2 lock: four dials cycling 0 to 6, wrapping at 7; 2,4,3,5
								// starts Badge2Clear. A dial showing 6 goes to 0 on the next
								// press.
								case "38_Number_0":
									if(Prog_Gimmic_Badge2_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge2Btn[0]++;
										if(Badge2Btn[0] >= 7){Badge2Btn[0] = 0;}
										Obj_38_Number_0.GetComponent<Roll_Number>().SetNumber(Badge2Btn[0]);
										Debug.Log ("aaaaa:" + Badge2Btn[0] + Badge2Btn[1] + Badge2Btn[2] + Badge2Btn[3]);
										if(Badge2Btn[0] == 2 && Badge2Btn[1] == 4 && Badge2Btn[2] == 3 && Badge2Btn[3] == 5){
											StartCoroutine("Badge2Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "38_Number_1":
									if(Prog_Gimmic_Badge2_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge2Btn[1]++;
										if(Badge2Btn[1] >= 7){Badge2Btn[1] = 0;}
										Obj_38_Number_1.GetComponent<Roll_Number>().SetNumber(Badge2Btn[1]);
										Debug.Log ("aaaaa:" + Badge2Btn[0] + Badge2Btn[1] + Badge2Btn[2] + Badge2Btn[3]);
										if(Badge2Btn[0] == 2 && Badge2Btn[1] == 4 && Badge2Btn[2] == 3 && Badge2Btn[3] == 5){
											StartCoroutine("Badge2Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "38_Number_2":
									if(Prog_Gimmic_Badge2_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge2Btn[2]++;
										if(Badge2Btn[2] >= 7){Badge2Btn[2] = 0;}
										Obj_38_Number_2.GetComponent<Roll_Number>().SetNumber(Badge2Btn[2]);
										Debug.Log ("aaaaa:" + Badge2Btn[0] + Badge2Btn[1] + Badge2Btn[2] + Badge2Btn[3]);
										if(Badge2Btn[0] == 2 && Badge2Btn[1] == 4 && Badge2Btn[2] == 3 && Badge2Btn[3] == 5){
											StartCoroutine("Badge2Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "38_Number_3":
									if(Prog_Gimmic_Badge2_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge2Btn[3]++;
										if(Badge2Btn[3] >= 7){Badge2Btn[3] = 0;}
										Obj_38_Number_3.GetComponent<Roll_Number>().SetNumber(Badge2Btn[3]);
										Debug.Log ("aaaaa:" + Badge2Btn[0] + Badge2Btn[1] + Badge2Btn[2] + Badge2Btn[3]);
										if(Badge2Btn[0] == 2 && Badge2Btn[1] == 4 && Badge2Btn[2] == 3 && Badge2Btn[3] == 5){
											StartCoroutine("Badge2Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Badge3 keeps the last five arrow presses in Badge3Btn, with 0
								// for empty, 1 for left and 2 for right. A press fills the first
								// empty slot. When slot 4 is already filled, the window shifts one
								// place left, dropping the oldest, and the new press goes into
								// slot 4. From [1,2,2,1,2], a left press gives [2,2,1,2,1], which
								// is the target, and Badge3Clear starts.
								case "14_ArrowL_Col":
									if(Prog_Gimmic_Badge3_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										// The i == 4 test is checked first, so a full window
										// shifts instead of searching further; the search for a 0
										// assumes filled slots run contiguously from index 0.
										for(int i = 0; i < 5; i++){
											if(i == 4 && Badge3Btn[i] != 0){
												Badge3Btn[0] = Badge3Btn[1];
												Badge3Btn[1] = Badge3Btn[2];
												Badge3Btn[2] = Badge3Btn[3];
												Badge3Btn[3] = Badge3Btn[4];
												// Shifting keeps only the five most recent presses:
												// [2,1,1,2,2] plus a left press becomes [1,1,2,2,1].
												Badge3Btn[4] = 1;
												break;
											}else if(Badge3Btn[i] == 0){
												Badge3Btn[i] = 1;
												break;
											}
										}
										Debug.Log ("←：" + Badge3Btn[0] + Badge3Btn[1] + Badge3Btn[2] + Badge3Btn[3] + Badge3Btn[4]);
										if(Badge3Btn[0] == 2 && Badge3Btn[1] == 2 && Badge3Btn[2] == 1 && Badge3Btn[3] == 2 && Badge3Btn[4] == 1){
											StartCoroutine("Badge3Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Right arrow: the same window logic, recording 2 instead of 1.
								case "14_ArrowR_Col":
									if(Prog_Gimmic_Badge3_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										for(int i = 0; i < 5; i++){
											if(i == 4 && Badge3Btn[i] != 0){
												Badge3Btn[0] = Badge3Btn[1];
												Badge3Btn[1] = Badge3Btn[2];
												Badge3Btn[2] = Badge3Btn[3];
												Badge3Btn[3] = Badge3Btn[4];
												Badge3Btn[4] = 2;
												break;
											}else if(Badge3Btn[i] == 0){
												Badge3Btn[i] = 2;
												break;
											}
										}
										Debug.Log ("→：" + Badge3Btn[0] + Badge3Btn[1] + Badge3Btn[2] + Badge3Btn[3] + Badge3Btn[4]);
										if(Badge3Btn[0] == 2 && Badge3Btn[1] == 2 && Badge3Btn[2] == 1 && Badge3Btn[3] == 2 && Badge3Btn[4] == 1){
											StartCoroutine("Badge3Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Badge4 works like Badge3, with a six-press window and three
								// buttons recording 1, 2 and 3. Each press also starts that
								// button's own coroutine, and then the window is compared with
								// 1,2,3,2,3,1. Pressing buttons 0,1,2,1,2,0 on an empty window
								// fills it with exactly that and starts Badge4Clear.
								case "8_Btn0":
									if(Prog_Gimmic_Badge4_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										for(int i = 0; i < 6; i++){
											if(i == 5 && Badge4Btn[i] != 0){
												Badge4Btn[0] = Badge4Btn[1];
												Badge4Btn[1] = Badge4Btn[2];
												Badge4Btn[2] = Badge4Btn[3];
												Badge4Btn[3] = Badge4Btn[4];
												Badge4Btn[4] = Badge4Btn[5];
												Badge4Btn[5] = 1;
												break;
											}else if(Badge4Btn[i] == 0){
												Badge4Btn[i] = 1;
												break;
											}
										}
										// Started before the combination check, so it also runs on
										// the winning press, alongside Badge4Clear.
										StartCoroutine("Badge4BlueBtn");
										Debug.Log ("青：" + Badge4Btn[0] + Badge4Btn[1] + Badge4Btn[2] + Badge4Btn[3] + Badge4Btn[4] + Badge4Btn[5]);
										if(Badge4Btn[0] == 1 && Badge4Btn[1] == 2 && Badge4Btn[2] == 3 && Badge4Btn[3] == 2 && Badge4Btn[4] == 3 && Badge4Btn[5] == 1){
											StartCoroutine("Badge4Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Second button: same window logic, recording 2 and starting its
								// own coroutine.
								case "8_Btn1":
									if(Prog_Gimmic_Badge4_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										for(int i = 0; i < 6; i++){
											if(i == 5 && Badge4Btn[i] != 0){
												Badge4Btn[0] = Badge4Btn[1];
												Badge4Btn[1] = Badge4Btn[2];
												Badge4Btn[2] = Badge4Btn[3];
												Badge4Btn[3] = Badge4Btn[4];
												Badge4Btn[4] = Badge4Btn[5];
												Badge4Btn[5] = 2;
												break;
											}else if(Badge4Btn[i] == 0){
												Badge4Btn[i] = 2;
												break;
											}
										}
										StartCoroutine("Badge4WhiteBtn");
										Debug.Log ("白：" + Badge4Btn[0] + Badge4Btn[1] + Badge4Btn[2] + Badge4Btn[3] + Badge4Btn[4] + Badge4Btn[5]);
										if(Badge4Btn[0] == 1 && Badge4Btn[1] == 2 && Badge4Btn[2] == 3 && Badge4Btn[3] == 2 && Badge4Btn[4] == 3 && Badge4Btn[5] == 1){
											StartCoroutine("Badge4Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Third button: same window logic, recording 3.
								case "8_Btn2":
									if(Prog_Gimmic_Badge4_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										for(int i = 0; i < 6; i++){
											if(i == 5 && Badge4Btn[i] != 0){
												Badge4Btn[0] = Badge4Btn[1];
												Badge4Btn[1] = Badge4Btn[2];
												Badge4Btn[2] = Badge4Btn[3];
												Badge4Btn[3] = Badge4Btn[4];
												Badge4Btn[4] = Badge4Btn[5];
												Badge4Btn[5] = 3;
												break;
											}else if(Badge4Btn[i] == 0){
												Badge4Btn[i] = 3;
												break;
											}
										}
										StartCoroutine("Badge4RedBtn");
										Debug.Log ("赤：" + Badge4Btn[0] + Badge4Btn[1] + Badge4Btn[2] + Badge4Btn[3] + Badge4Btn[4] + Badge4Btn[5]);
										if(Badge4Btn[0] == 1 && Badge4Btn[1] == 2 && Badge4Btn[2] == 3 && Badge4Btn[3] == 2 && Badge4Btn[4] == 3 && Badge4Btn[5] == 1){
											StartCoroutine("Badge4Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Badge5 lock: three dials cycling 0 to 9; 2,1,4 starts
								// Badge5Clear. A dial showing 9 goes to 0 on the next press.
								case "7_Number_0":
									if(Prog_Gimmic_Badge5_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge5Btn[0]++;
										if(Badge5Btn[0] >= 10){Badge5Btn[0] = 0;}
										Obj_7_Number_0.GetComponent<Roll_Number>().SetNumber(Badge5Btn[0]);
										Debug.Log ("aaaaa:" + Badge5Btn[0] + Badge5Btn[1] + Badge5Btn[2]);
										if(Badge5Btn[0] == 2 && Badge5Btn[1] == 1 && Badge5Btn[2] == 4){
											StartCoroutine("Badge5Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "7_Number_1":
									if(Prog_Gimmic_Badge5_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge5Btn[1]++;
										if(Badge5Btn[1] >= 10){Badge5Btn[1] = 0;}
										Obj_7_Number_1.GetComponent<Roll_Number>().SetNumber(Badge5Btn[1]);
										Debug.Log ("aaaaa:" + Badge5Btn[0] + Badge5Btn[1] + Badge5Btn[2]);
										if(Badge5Btn[0] == 2 && Badge5Btn[1] == 1 && Badge5Btn[2] == 4){
											StartCoroutine("Badge5Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "7_Number_2":
									if(Prog_Gimmic_Badge5_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge5Btn[2]++;
										if(Badge5Btn[2] >= 10){Badge5Btn[2] = 0;}
										Obj_7_Number_2.GetComponent<Roll_Number>().SetNumber(Badge5Btn[2]);
										Debug.Log ("aaaaa:" + Badge5Btn[0] + Badge5Btn[1] + Badge5Btn[2]);
										if(Badge5Btn[0] == 2 && Badge5Btn[1] == 1 && Badge5Btn[2] == 4){
											StartCoroutine("Badge5Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Badge6 counts taps on four shapes, each count in Badge6Btn
								// running 0 to 5. A tap at count n enables marker n+1 and
								// increments, so count n means n markers are shown. A tap at 5
								// resets to 0 and hides all five. The target counts are 1,2,2,1
								// for triangle, square, pentagon and hexagon slots. Once the
								// puzzle is solved, taps here are silent.
								case "6_zoom0_tri_Col":
									if(Prog_Gimmic_Badge6_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										if(Badge6Btn[0] != 5){
											switch(Badge6Btn[0]){
												case 0:
													Obj_6_zoom0_tri1.GetComponent<Renderer>().enabled = true;
													break;
												case 1:
													Obj_6_zoom0_tri2.GetComponent<Renderer>().enabled = true;
													break;
												case 2:
													Obj_6_zoom0_tri3.GetComponent<Renderer>().enabled = true;
													break;
												case 3:
													Obj_6_zoom0_tri4.GetComponent<Renderer>().enabled = true;
													break;
												case 4:
													Obj_6_zoom0_tri5.GetComponent<Renderer>().enabled = true;
													break;
											}
											Badge6Btn[0]++;
										}else{
											// Wraparound: the sixth tap clears the count and every
											// marker of this shape, so states 0 to 5 repeat.
											Badge6Btn[0] = 0;
											Obj_6_zoom0_tri1.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_tri2.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_tri3.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_tri4.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_tri5.GetComponent<Renderer>().enabled = false;
										}
										Debug.Log ("R:" + Badge6Btn[0] + Badge6Btn[1] + Badge6Btn[2] + Badge6Btn[3]);
										if(Badge6Btn[0] == 1 && Badge6Btn[1] == 2 && Badge6Btn[2] == 2 && Badge6Btn[3] == 1){
											StartCoroutine("Badge6Clear");
										}
                                    }
                                    break;
								// Square counter: same cycle, stored at index 1.
								case "6_zoom0_squ_Col":
									if(Prog_Gimmic_Badge6_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										if(Badge6Btn[1] != 5){
											switch(Badge6Btn[1]){
												case 0:
													Obj_6_zoom0_squ1.GetComponent<Renderer>().enabled = true;
													break;
												case 1:
													Obj_6_zoom0_squ2.GetComponent<Renderer>().enabled = true;
													break;
												case 2:
													Obj_6_zoom0_squ3.GetComponent<Renderer>().enabled = true;
													break;
												case 3:
													Obj_6_zoom0_squ4.GetComponent<Renderer>().enabled = true;
													break;
												case 4:
													Obj_6_zoom0_squ5.GetComponent<Renderer>().enabled = true;
													break;
											}
											Badge6Btn[1]++;
										}else{
											Badge6Btn[1] = 0;
											Obj_6_zoom0_squ1.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_squ2.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_squ3.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_squ4.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_squ5.GetComponent<Renderer>().enabled = false;
										}
										Debug.Log ("R:" + Badge6Btn[0] + Badge6Btn[1] + Badge6Btn[2] + Badge6Btn[3]);
										if(Badge6Btn[0] == 1 && Badge6Btn[1] == 2 && Badge6Btn[2] == 2 && Badge6Btn[3] == 1){
											StartCoroutine("Badge6Clear");
										}
                                    }
                                    break;
								// Pentagon counter: same cycle, index 2.
								case "6_zoom0_pen_Col":
									if(Prog_Gimmic_Badge6_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										if(Badge6Btn[2] != 5){
											switch(Badge6Btn[2]){
												case 0:
													Obj_6_zoom0_pen1.GetComponent<Renderer>().enabled = true;
													break;
												case 1:
													Obj_6_zoom0_pen2.GetComponent<Renderer>().enabled = true;
													break;
												case 2:
													Obj_6_zoom0_pen3.GetComponent<Renderer>().enabled = true;
													break;
												case 3:
													Obj_6_zoom0_pen4.GetComponent<Renderer>().enabled = true;
													break;
												case 4:
													Obj_6_zoom0_pen5.GetComponent<Renderer>().enabled = true;
													break;
											}
											Badge6Btn[2]++;
										}else{
											Badge6Btn[2] = 0;
											Obj_6_zoom0_pen1.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_pen2.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_pen3.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_pen4.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_pen5.GetComponent<Renderer>().enabled = false;
										}
										Debug.Log ("R:" + Badge6Btn[0] + Badge6Btn[1] + Badge6Btn[2] + Badge6Btn[3]);
										if(Badge6Btn[0] == 1 && Badge6Btn[1] == 2 && Badge6Btn[2] == 2 && Badge6Btn[3] == 1){
											StartCoroutine("Badge6Clear");
										}
                                    }
                                    break;
								// Hexagon counter: same cycle, index 3.
								case "6_zoom0_hex_Col":
									if(Prog_Gimmic_Badge6_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										if(Badge6Btn[3] != 5){
											switch(Badge6Btn[3]){
												case 0:
													Obj_6_zoom0_hex1.GetComponent<Renderer>().enabled = true;
													break;
												case 1:
													Obj_6_zoom0_hex2.GetComponent<Renderer>().enabled = true;
													break;
												case 2:
													Obj_6_zoom0_hex3.GetComponent<Renderer>().enabled = true;
													break;
												case 3:
													Obj_6_zoom0_hex4.GetComponent<Renderer>().enabled = true;
													break;
												case 4:
													Obj_6_zoom0_hex5.GetComponent<Renderer>().enabled = true;
													break;
											}
											Badge6Btn[3]++;
										}else{
											Badge6Btn[3] = 0;
											Obj_6_zoom0_hex1.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_hex2.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_hex3.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_hex4.GetComponent<Renderer>().enabled = false;
											Obj_6_zoom0_hex5.GetComponent<Renderer>().enabled = false;
										}
										Debug.Log ("R:" + Badge6Btn[0] + Badge6Btn[1] + Badge6Btn[2] + Badge6Btn[3]);
										if(Badge6Btn[0] == 1 && Badge6Btn[1] == 2 && Badge6Btn[2] == 2 && Badge6Btn[3] == 1){
											StartCoroutine("Badge6Clear");
										}
                                    }
                                    break;
								// Loupe gimmick. It acts only when the loupe is owned, item 3 is
								// the selected item and neither overlay of this view is showing;
								// then one overlay appears. Only one of the pair can show at a
								// time, and Return_view_9 clears them. Otherwise the tap clicks.
								case "9_2_Col":
									if(Prog_Item_Loupe_Flag == true && ItemSelect_Flag == 3 && Prog_Gimmic_Loupe9_2_Flag == false && Prog_Gimmic_Loupe9_3_Flag == false){
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										Prog_Gimmic_Loupe9_2_Flag = true;
										Obj_9_zoom3_2.GetComponent<Renderer>().enabled = true;
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Second overlay of view 9, under the same conditions as the
								// first.
								case "9_3_Col":
									if(Prog_Item_Loupe_Flag == true && ItemSelect_Flag == 3 && Prog_Gimmic_Loupe9_2_Flag == false && Prog_Gimmic_Loupe9_3_Flag == false){
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										Prog_Gimmic_Loupe9_3_Flag = true;
										Obj_9_zoom3_3.GetComponent<Renderer>().enabled = true;
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// View 10 pair, same conditions, cleared by Return_view_10.
								case "10_2_Col":
									if(Prog_Item_Loupe_Flag == true && ItemSelect_Flag == 3 && Prog_Gimmic_Loupe10_2_Flag == false && Prog_Gimmic_Loupe10_3_Flag == false){
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										Prog_Gimmic_Loupe10_2_Flag = true;
										Obj_10_zoom4_2.GetComponent<Renderer>().enabled = true;
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "10_3_Col":
									if(Prog_Item_Loupe_Flag == true && ItemSelect_Flag == 3 && Prog_Gimmic_Loupe10_2_Flag == false && Prog_Gimmic_Loupe10_3_Flag == false){
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										Prog_Gimmic_Loupe10_3_Flag = true;
										Obj_10_zoom4_3.GetComponent<Renderer>().enabled = true;
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// View 52 pair, same conditions, cleared by Return_view_52.
								case "52_2_Col":
									if(Prog_Item_Loupe_Flag == true && ItemSelect_Flag == 3 && Prog_Gimmic_Loupe52_2_Flag == false && Prog_Gimmic_Loupe52_3_Flag == false){
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										Prog_Gimmic_Loupe52_2_Flag = true;
										Obj_52_zoom46_2.GetComponent<Renderer>().enabled = true;
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "52_3_Col":
									if(Prog_Item_Loupe_Flag == true && ItemSelect_Flag == 3 && Prog_Gimmic_Loupe52_2_Flag == false && Prog_Gimmic_Loupe52_3_Flag == false){
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										Prog_Gimmic_Loupe52_3_Flag = true;
										Obj_52_zoom46_3.GetComponent<Renderer>().enabled = true;
									}else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Badge7 lock: four dials cycling 0 to 9; 9,3,4,3 starts
								// Badge7Clear.
								case "15_Number_0":
									if(Prog_Gimmic_Badge7_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge7Btn[0]++;
										if(Badge7Btn[0] >= 10){Badge7Btn[0] = 0;}
										Obj_15_Number_0.GetComponent<Roll_Number>().SetNumber(Badge7Btn[0]);
										Debug.Log ("aaaaa:" + Badge7Btn[0] + Badge7Btn[1] + Badge7Btn[2] + Badge7Btn[3]);
										if(Badge7Btn[0] == 9 && Badge7Btn[1] == 3 && Badge7Btn[2] == 4 && Badge7Btn[3] == 3){
											StartCoroutine("Badge7Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "15_Number_1":
									if(Prog_Gimmic_Badge7_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge7Btn[1]++;
										if(Badge7Btn[1] >= 10){Badge7Btn[1] = 0;}
										Obj_15_Number_1.GetComponent<Roll_Number>().SetNumber(Badge7Btn[1]);
										Debug.Log ("aaaaa:" + Badge7Btn[0] + Badge7Btn[1] + Badge7Btn[2] + Badge7Btn[3]);
										if(Badge7Btn[0] == 9 && Badge7Btn[1] == 3 && Badge7Btn[2] == 4 && Badge7Btn[3] == 3){
											StartCoroutine("Badge7Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "15_Number_2":
									if(Prog_Gimmic_Badge7_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge7Btn[2]++;
										if(Badge7Btn[2] >= 10){Badge7Btn[2] = 0;}
										Obj_15_Number_2.GetComponent<Roll_Number>().SetNumber(Badge7Btn[2]);
										Debug.Log ("aaaaa:" + Badge7Btn[0] + Badge7Btn[1] + Badge7Btn[2] + Badge7Btn[3]);
										if(Badge7Btn[0] == 9 && Badge7Btn[1] == 3 && Badge7Btn[2] == 4 && Badge7Btn[3] == 3){
											StartCoroutine("Badge7Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "15_Number_3":
									if(Prog_Gimmic_Badge7_Flag == false){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										Badge7Btn[3]++;
										if(Badge7Btn[3] >= 10){Badge7Btn[3] = 0;}
										Obj_15_Number_3.GetComponent<Roll_Number>().SetNumber(Badge7Btn[3]);
										Debug.Log ("aaaaa:" + Badge7Btn[0] + Badge7Btn[1] + Badge7Btn[2] + Badge7Btn[3]);
										if(Badge7Btn[0] == 9 && Badge7Btn[1] == 3 && Badge7Btn[2] == 4 && Badge7Btn[3] == 3){
											StartCoroutine("Badge7Clear");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Photo buttons pass a fixed index to PhotoBtn. The mapping does
								// not follow name order, and across the 26 buttons each index from
								// 0 to 25 appears exactly once.
								case "9_Btn":
									PhotoBtn(22);
									break;
								case "10_Btn":
                                    PhotoBtn(12);
									break;
								case "11_Btn":
                                    PhotoBtn(24);
									break;
								case "12_Btn":
                                    PhotoBtn(1);
									break;
								case "13_Btn":
                                    PhotoBtn(10);
									break;
								case "17_Btn":
                                    PhotoBtn(15);
									break;
								case "18_Btn":
                                    PhotoBtn(25);
									break;
								case "19_Btn":
                                    PhotoBtn(20);
									break;
								case "20_Btn":
                                    PhotoBtn(19);
									break;
								case "21_Btn":
                                    PhotoBtn(18);
									break;
								case "22_Btn":
                                    PhotoBtn(17);
									break;
								case "24_Btn":
                                    PhotoBtn(16);
									break;
								case "25_Btn":
                                    PhotoBtn(23);
									break;
								case "26_Btn":
                                    PhotoBtn(8);
									break;
								case "27_Btn":
                                    PhotoBtn(13);
									break;
								case "28_Btn":
                                    PhotoBtn(21);
									break;
								case "29_Btn":
                                    PhotoBtn(11);
                                    break;
								case "44_Btn":
                                    PhotoBtn(2);
									break;
								case "45_Btn":
                                    PhotoBtn(4);
									break;
								case "46_Btn":
                                    PhotoBtn(6);
									break;
								case "47_Btn":
                                    PhotoBtn(0);
									break;
								case "48_Btn":
                                    PhotoBtn(3);
									break;
								case "49_Btn":
                                    PhotoBtn(5);
									break;
								case "50_Btn":
                                    PhotoBtn(7);
									break;
								case "51_Btn":
                                    PhotoBtn(9);
									break;
								case "52_Btn":
                                    PhotoBtn(14);
									break;
								// Exit keypad: the four dials turn only after
								// Prog_Gimmic_PaintingBtn_Flag is set and while
								// Prog_Gimmic_ExitPad_Flag is clear; 6,0,1,8 starts GameClear2.
								case "42_Number_4_0":
									if(Prog_Gimmic_ExitPad_Flag == false && Prog_Gimmic_PaintingBtn_Flag == true){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										ExitPadBtn[0]++;
										if(ExitPadBtn[0] >= 10){ExitPadBtn[0] = 0;}
										Obj_42_Number_4_0.GetComponent<Roll_Number>().SetNumber(ExitPadBtn[0]);
										Debug.Log ("aaaaa:" + ExitPadBtn[0] + ExitPadBtn[1] + ExitPadBtn[2] + ExitPadBtn[3]);
										if(ExitPadBtn[0] == 6 && ExitPadBtn[1] == 0 && ExitPadBtn[2] == 1 && ExitPadBtn[3] == 8){
											StartCoroutine("GameClear2");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "42_Number_4_1":
									if(Prog_Gimmic_ExitPad_Flag == false && Prog_Gimmic_PaintingBtn_Flag == true){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										ExitPadBtn[1]++;
										if(ExitPadBtn[1] >= 10){ExitPadBtn[1] = 0;}
										Obj_42_Number_4_1.GetComponent<Roll_Number>().SetNumber(ExitPadBtn[1]);
										Debug.Log ("aaaaa:" + ExitPadBtn[0] + ExitPadBtn[1] + ExitPadBtn[2] + ExitPadBtn[3]);
										if(ExitPadBtn[0] == 6 && ExitPadBtn[1] == 0 && ExitPadBtn[2] == 1 && ExitPadBtn[3] == 8){
											StartCoroutine("GameClear2");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "42_Number_4_2":
									if(Prog_Gimmic_ExitPad_Flag == false && Prog_Gimmic_PaintingBtn_Flag == true){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										ExitPadBtn[2]++;
										if(ExitPadBtn[2] >= 10){ExitPadBtn[2] = 0;}
										Obj_42_Number_4_2.GetComponent<Roll_Number>().SetNumber(ExitPadBtn[2]);
										Debug.Log ("aaaaa:" + ExitPadBtn[0] + ExitPadBtn[1] + ExitPadBtn[2] + ExitPadBtn[3]);
										if(ExitPadBtn[0] == 6 && ExitPadBtn[1] == 0 && ExitPadBtn[2] == 1 && ExitPadBtn[3] == 8){
											StartCoroutine("GameClear2");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								case "42_Number_4_3":
									if(Prog_Gimmic_ExitPad_Flag == false && Prog_Gimmic_PaintingBtn_Flag == true){
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										ExitPadBtn[3]++;
										if(ExitPadBtn[3] >= 10){ExitPadBtn[3] = 0;}
										Obj_42_Number_4_3.GetComponent<Roll_Number>().SetNumber(ExitPadBtn[3]);
										Debug.Log ("aaaaa:" + ExitPadBtn[0] + ExitPadBtn[1] + ExitPadBtn[2] + ExitPadBtn[3]);
										if(ExitPadBtn[0] == 6 && ExitPadBtn[1] == 0 && ExitPadBtn[2] == 1 && ExitPadBtn[3] == 8){
											StartCoroutine("GameClear2");
										}
                                    }else{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
                                    break;
								// Any name without a case only gets the click sound.
								default:
									SoundManager.Instance.PlaySE(SE_CLICK);
									break;
								}
							}
						} else if (DescriptionFlag == false) {
							SoundManager.Instance.PlaySE(SE_CLICK);
						}
                    } else {
						// Item-window mode runs up to four passes over the hits in priority order:
						// item combinations, a tap on the already enlarged item, a switch to
						// another item, and finally closing the window. Each later pass runs only
						// if none of the earlier ones set its flag.
						aTapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
						Collider2D[] colliderArr = Physics2D.OverlapPointAll(aTapPoint);
						// One flag per pass; each later pass tests the flags of the earlier ones.
						bool ItemSelect_PencilOne_Flag = false;
						bool ItemSelect_Touch_Flag = false;
						bool ItemSelect_Move_Flag = false;
						bool ItemSelect_Window_Close_Flag = false;
						if (colliderArr.Length >= 1) {
							for (int j = 0; j < colliderArr.Length; ++j) {
								// If the pencil is enlarged and the sharpener selected, tapping
								// the pencil sharpens it. The flag keeps the later checks from
								// taking the same tap.
								if(ItemSelectBig_Flag == 1 && colliderArr[j].name == "itemget1" && ItemSelect_Flag == 2 && Prog_Item_PencilShaved_Flag == false && Prog_Item_Pencil_Flag == true && Prog_Item_Sharpener_Flag == true){
									StartCoroutine("PencilShavedClear");//けずる
									ItemSelect_PencilOne_Flag = true;
									break;
								}else if(ItemSelectBig_Flag == 2 && colliderArr[j].name == "itemget2" && ItemSelect_Flag == 1 && Prog_Item_PencilShaved_Flag == false && Prog_Item_Pencil_Flag == true && Prog_Item_Sharpener_Flag == true){												
									ItemSelectBigSENot_Flag = true;
									int itemselect_Flag = ItemSelect_Flag;
									Dis_ItemWindow_Close(ItemSelectBig_Flag);
									ItemSelect_Flag = itemselect_Flag;
									Dis_ItemWindowRun(1);
									StartCoroutine("PencilShavedClear");//けずる
									return;
								}else if(ItemSelectBig_Flag == 4 && colliderArr[j].name == "itemget4" && ItemSelect_Flag == 1 && Prog_Item_PencilShaved_Flag == true && Prog_Item_MemoFill_Flag == false){
									StartCoroutine("MemoFillClear");
									ItemSelect_PencilOne_Flag = true;
									break;
								}else if(ItemSelectBig_Flag == 4 && colliderArr[j].name == "itemget4_Col" && Prog_Item_MemoFill_Flag == true){
									ItemGets[4].GetComponent<Item_Number>().SetItem (5);
									Prog_Gimmic_MemoFillBig_Flag = true;
								}
							}
							// Pass 2: a hit on the slot of the enlarged item only clicks. With
							// ItemSelectBig_Flag at 3, a hit on itemget3 clicks and blocks passes
							// 3 and 4.
							if(ItemSelect_PencilOne_Flag == false && ItemSelect_Window_Close_Flag == false){
								for (int j = 0; j < colliderArr.Length; ++j) {
									// Names are built as itemget0 up to itemget(ITEM_MAX-1); only
									// the i equal to ItemSelectBig_Flag can match here.
									for(int i = 0; i < ITEM_MAX; i++){
										if (i == ItemSelectBig_Flag && colliderArr[j].name == "itemget" + i) {
											ItemSelect_Touch_Flag = true;
											SoundManager.Instance.PlaySE (SE_CLICK);
											Debug.Log ("なにもない:" + colliderArr[j].name + "　だびでああ:" + i);
											break;
										}
									}
									if (ItemSelect_Touch_Flag == true) {
										break;
									}
								}
							}
							// Pass 3: the first hit that names any item slot is sent to
							// Dis_ItemSelect, which moves the selection to that item.
							if(ItemSelect_PencilOne_Flag == false && ItemSelect_Touch_Flag == false && ItemSelect_Window_Close_Flag == false){
								for (int j = 0; j < colliderArr.Length; ++j) {
									for(int i = 0; i < ITEM_MAX; i++){
										if (colliderArr[j].name == "itemget" + i) {
											// The same call the scene mode uses for itemget0 to
											// itemget6; here it covers every index below ITEM_MAX.
											Dis_ItemSelect (i);
											ItemSelect_Move_Flag = true;
											break;
										}
									}
									if (ItemSelect_Move_Flag == true) {
										break;
									}
								}
							}
							// Pass 4: hits that no earlier pass claimed close the window for the
							// enlarged item.
							if(ItemSelect_PencilOne_Flag == false && ItemSelect_Touch_Flag == false && ItemSelect_Move_Flag == false && ItemSelect_Window_Close_Flag == false){
								Dis_ItemWindow_Close(ItemSelectBig_Flag);
								Debug.Log ("アイテムひっこめ１　ItemSelectBig_Flag:" + ItemSelectBig_Flag + "　ItemSelect_Flag" + ItemSelect_Flag);
							}
						} else {
							// A tap with no hit at all also closes the window for the enlarged
							// item.
							Dis_ItemWindow_Close(ItemSelectBig_Flag);
							Debug.Log ("アイテムひっこめ２　ItemSelectBig_Flag:" + ItemSelectBig_Flag + "　ItemSelect_Flag" + ItemSelect_Flag);
                        }
                    }
					// Reached after both modes unless a branch returned early. The first such tap
					// after FirstItemGet_Flag was set only clears the flag.
					if (FirstItemGet_Flag == true) {
						FirstItemGet_Flag = false;
					} else {
						if(Description_Touch_Flag == false && DescriptionFlag == false){
						}
					}
				}
			}
		}
	}
}
