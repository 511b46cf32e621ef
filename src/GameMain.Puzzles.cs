/*
 * Runs the room's puzzle logic for the single GameMain behaviour: putting badges into and taking
 * them out of eight slots, a four-press photo-button code, and the timed coroutines that reveal
 * items, badges and endings. Each BadgeNClear coroutine marks a badge as owned and records its
 * pickup position through BadgeGetOrder. BadgeGetOrder sets Prog_Gimmic_BadgeCorrect_Flag once all
 * eight badges were taken in order 1 to 8. BadgeInput puts the lowest-numbered owned, unplaced
 * badge into a slot and checks two slot patterns: one starts GameClear1, the other (only after the
 * correct pickup order) starts BadgeInputClear, whose flag unlocks PhotoBtn. Several coroutines
 * are started by method-name strings, so renaming them breaks those calls.
 */
using UnityEngine;
using System.Collections;

//★唯１のゲームオブジェクトに置くスクリプト★

public partial class GameMain: MonoBehaviour {

	//入力処理(マウスが離れた時)
	void OnTouchEnd(object sender, CustomInputEventArgs e){
	}
		
	//バッジ謎解き
	private void BadgeInput(int PlaceFlag) {
		//○バツで押されたボタンと表示をリセットする
		if (BadgeInputBtn[PlaceFlag] != -1) {
			// Clearing branch: the slot already holds a badge number, so the Obj_BadgeNot object
			// for that number (1 to 8) is hidden and the slot is set back to -1.
			switch (BadgeInputBtn[PlaceFlag]) {
			//1：赤、2：橙、3：黄、4：緑、5：水、6：紫、7：桃、8：白
			case 1:
				BadgeInputBtn[PlaceFlag] = -1;
				Obj_BadgeNot1.GetComponent<Renderer>().enabled = false;
				break;
			case 2:
				BadgeInputBtn[PlaceFlag] = -1;
				Obj_BadgeNot2.GetComponent<Renderer>().enabled = false;
				break;
			case 3:
				BadgeInputBtn[PlaceFlag] = -1;
				Obj_BadgeNot3.GetComponent<Renderer>().enabled = false;
				break;
			case 4:
				BadgeInputBtn[PlaceFlag] = -1;
				Obj_BadgeNot4.GetComponent<Renderer>().enabled = false;
				break;
			case 5:
				BadgeInputBtn[PlaceFlag] = -1;
				Obj_BadgeNot5.GetComponent<Renderer>().enabled = false;
				break;
			case 6:
				BadgeInputBtn[PlaceFlag] = -1;
				Obj_BadgeNot6.GetComponent<Renderer>().enabled = false;
				break;
			case 7:
				BadgeInputBtn[PlaceFlag] = -1;
				Obj_BadgeNot7.GetComponent<Renderer>().enabled = false;
				break;
			case 8:
				BadgeInputBtn[PlaceFlag] = -1;
				Obj_BadgeNot8.GetComponent<Renderer>().enabled = false;
				break;
			}
			// The slot's badge image is hidden and its Roll_Number digit goes back to 0; PlaceFlag
			// has to be 0 to 7 to match a case.
			switch (PlaceFlag) {
			//0:黄色、1:緑、2:赤、3:水、4:紫、5:桃、6:黒、7:橙
			case 0:
				Obj_33_zoom27_2_Badge0.GetComponent<Renderer>().enabled = false;
				Obj_33_Number_0.GetComponent<Roll_Number>().SetNumber(0);
				break;
			case 1:
				Obj_33_zoom27_2_Badge1.GetComponent<Renderer>().enabled = false;
				Obj_33_Number_1.GetComponent<Roll_Number>().SetNumber(0);
				break;
			case 2:
				Obj_33_zoom27_2_Badge2.GetComponent<Renderer>().enabled = false;
				Obj_33_Number_2.GetComponent<Roll_Number>().SetNumber(0);
				break;
			case 3:
				Obj_33_zoom27_2_Badge3.GetComponent<Renderer>().enabled = false;
				Obj_33_Number_3.GetComponent<Roll_Number>().SetNumber(0);
				break;
			case 4:
				Obj_33_zoom27_2_Badge4.GetComponent<Renderer>().enabled = false;
				Obj_33_Number_4.GetComponent<Roll_Number>().SetNumber(0);
				break;
			case 5:
				Obj_33_zoom27_2_Badge5.GetComponent<Renderer>().enabled = false;
				Obj_33_Number_5.GetComponent<Roll_Number>().SetNumber(0);
				break;
			case 6:
				Obj_33_zoom27_2_Badge6.GetComponent<Renderer>().enabled = false;
				Obj_33_Number_6.GetComponent<Roll_Number>().SetNumber(0);
				break;
			case 7:
				Obj_33_zoom27_2_Badge7.GetComponent<Renderer>().enabled = false;
				Obj_33_Number_7.GetComponent<Roll_Number>().SetNumber(0);
				break;
			}
			// Taking a badge out lowers the placed count by one, so the count can fall below
			// Prog_Gimmic_BadgeGetOrder_Flag and placing is possible again; returning here keeps
			// the same press from also placing a badge.
			Dis_ItemGet(0);
			Prog_Gimmic_BadgeInputOrder_Flag--;
			return;
		}
		else if (Prog_Gimmic_BadgeInputOrder_Flag != Prog_Gimmic_BadgeGetOrder_Flag) {
			// A badge goes only into an empty slot (-1) and only while ItemSelect_Flag is 0. The
			// outer condition already stops placing once the number placed equals the number
			// acquired.
			if (BadgeInputBtn[PlaceFlag] == -1 && ItemSelect_Flag == 0) {
				// BadgeNo stays 0 when no owned badge is left unplaced.
				int BadgeNo = 0;
				// Candidates are tested from 8 down to 1 and each match overwrites BadgeNo, so the
				// lowest-numbered badge that is owned (Prog_Item_Badge_Flag[n-1]) and in no slot
				// wins. Example: badges 1, 2 and 5 owned, badge 1 already in slot 3: the checks
				// set 5, then 2, badge 1 fails, result 2.
				if (Prog_Item_Badge_Flag[7] && BadgeInputBtn[0] != 8 && BadgeInputBtn[1] != 8 && BadgeInputBtn[2] != 8 && BadgeInputBtn[3] != 8 
					&& BadgeInputBtn[4] != 8 && BadgeInputBtn[5] != 8 && BadgeInputBtn[6] != 8 && BadgeInputBtn[7] != 8)
					BadgeNo = 8;
				if (Prog_Item_Badge_Flag[6] && BadgeInputBtn[0] != 7 && BadgeInputBtn[1] != 7 && BadgeInputBtn[2] != 7 && BadgeInputBtn[3] != 7 
					&& BadgeInputBtn[4] != 7 && BadgeInputBtn[5] != 7 && BadgeInputBtn[6] != 7 && BadgeInputBtn[7] != 7)
					BadgeNo = 7;
				if (Prog_Item_Badge_Flag[5] && BadgeInputBtn[0] != 6 && BadgeInputBtn[1] != 6 && BadgeInputBtn[2] != 6 && BadgeInputBtn[3] != 6 
					&& BadgeInputBtn[4] != 6 && BadgeInputBtn[5] != 6 && BadgeInputBtn[6] != 6 && BadgeInputBtn[7] != 6)
					BadgeNo = 6;
				if (Prog_Item_Badge_Flag[4] && BadgeInputBtn[0] != 5 && BadgeInputBtn[1] != 5 && BadgeInputBtn[2] != 5 && BadgeInputBtn[3] != 5 
					&& BadgeInputBtn[4] != 5 && BadgeInputBtn[5] != 5 && BadgeInputBtn[6] != 5 && BadgeInputBtn[7] != 5)
					BadgeNo = 5;
				if (Prog_Item_Badge_Flag[3] && BadgeInputBtn[0] != 4 && BadgeInputBtn[1] != 4 && BadgeInputBtn[2] != 4 && BadgeInputBtn[3] != 4 
					&& BadgeInputBtn[4] != 4 && BadgeInputBtn[5] != 4 && BadgeInputBtn[6] != 4 && BadgeInputBtn[7] != 4)
					BadgeNo = 4;
				if (Prog_Item_Badge_Flag[2] && BadgeInputBtn[0] != 3 && BadgeInputBtn[1] != 3 && BadgeInputBtn[2] != 3 && BadgeInputBtn[3] != 3 
					&& BadgeInputBtn[4] != 3 && BadgeInputBtn[5] != 3 && BadgeInputBtn[6] != 3 && BadgeInputBtn[7] != 3)
					BadgeNo = 3;
				if (Prog_Item_Badge_Flag[1] && BadgeInputBtn[0] != 2 && BadgeInputBtn[1] != 2 && BadgeInputBtn[2] != 2 && BadgeInputBtn[3] != 2 
					&& BadgeInputBtn[4] != 2 && BadgeInputBtn[5] != 2 && BadgeInputBtn[6] != 2 && BadgeInputBtn[7] != 2)
					BadgeNo = 2;
				if (Prog_Item_Badge_Flag[0] && BadgeInputBtn[0] != 1 && BadgeInputBtn[1] != 1 && BadgeInputBtn[2] != 1 && BadgeInputBtn[3] != 1 
					&& BadgeInputBtn[4] != 1 && BadgeInputBtn[5] != 1 && BadgeInputBtn[6] != 1 && BadgeInputBtn[7] != 1)
					BadgeNo = 1;
				
				// Recording the number makes the slot non-empty, so the next press on this slot
				// takes the clearing branch.
				BadgeInputBtn[PlaceFlag] = BadgeNo;
				
				// Shows the slot's badge image and rolls its digit to the chosen number; this
				// mirrors the clearing switch above.
				switch (PlaceFlag) {
				//0:黄色、1:緑、2:赤、3:水、4:紫、5:桃、6:黒、7:橙
				case 0:
					Obj_33_zoom27_2_Badge0.GetComponent<Renderer>().enabled = true;
					Obj_33_Number_0.GetComponent<Roll_Number>().SetNumber(BadgeNo);
					break;
				case 1:
					Obj_33_zoom27_2_Badge1.GetComponent<Renderer>().enabled = true;
					Obj_33_Number_1.GetComponent<Roll_Number>().SetNumber(BadgeNo);
					break;
				case 2:
					Obj_33_zoom27_2_Badge2.GetComponent<Renderer>().enabled = true;
					Obj_33_Number_2.GetComponent<Roll_Number>().SetNumber(BadgeNo);
					break;
				case 3:
					Obj_33_zoom27_2_Badge3.GetComponent<Renderer>().enabled = true;
					Obj_33_Number_3.GetComponent<Roll_Number>().SetNumber(BadgeNo);
					break;
				case 4:
					Obj_33_zoom27_2_Badge4.GetComponent<Renderer>().enabled = true;
					Obj_33_Number_4.GetComponent<Roll_Number>().SetNumber(BadgeNo);
					break;
				case 5:
					Obj_33_zoom27_2_Badge5.GetComponent<Renderer>().enabled = true;
					Obj_33_Number_5.GetComponent<Roll_Number>().SetNumber(BadgeNo);
					break;
				case 6:
					Obj_33_zoom27_2_Badge6.GetComponent<Renderer>().enabled = true;
					Obj_33_Number_6.GetComponent<Roll_Number>().SetNumber(BadgeNo);
					break;
				case 7:
					Obj_33_zoom27_2_Badge7.GetComponent<Renderer>().enabled = true;
					Obj_33_Number_7.GetComponent<Roll_Number>().SetNumber(BadgeNo);
					break;
				}
				// The Obj_BadgeNot object for the chosen number is turned on; BadgeNo 0 matches no
				// case.
				switch (BadgeNo) {
				case 1:
					Obj_BadgeNot1.GetComponent<Renderer>().enabled = true;
					break;
				case 2:
					Obj_BadgeNot2.GetComponent<Renderer>().enabled = true;
					break;
				case 3:
					Obj_BadgeNot3.GetComponent<Renderer>().enabled = true;
					break;
				case 4:
					Obj_BadgeNot4.GetComponent<Renderer>().enabled = true;
					break;
				case 5:
					Obj_BadgeNot5.GetComponent<Renderer>().enabled = true;
					break;
				case 6:
					Obj_BadgeNot6.GetComponent<Renderer>().enabled = true;
					break;
				case 7:
					Obj_BadgeNot7.GetComponent<Renderer>().enabled = true;
					break;
				case 8:
					Obj_BadgeNot8.GetComponent<Renderer>().enabled = true;
					break;
				}
				// Paired with the decrement in the clearing branch; together they keep this count
				// equal to the number of filled slots.
				Prog_Gimmic_BadgeInputOrder_Flag++;
				SoundManager.Instance.PlaySE (SE_1PENCEDROP);
				// Logs all eight slots run together, with -1 for empty ones.
				Debug.Log ("◆◆◆BadgeInputBtn:" + BadgeInputBtn[0] + BadgeInputBtn[1] + BadgeInputBtn[2] + BadgeInputBtn[3] +
					BadgeInputBtn[4] + BadgeInputBtn[5] + BadgeInputBtn[6] + BadgeInputBtn[7]);
				
				// When every acquired badge is placed, item slot 0's get state becomes 0 and the
				// item selection -1.
				if (Prog_Gimmic_BadgeInputOrder_Flag == Prog_Gimmic_BadgeGetOrder_Flag) {
					ItemGet_Flag [0] = 0;
					ItemSelect_Flag = -1;
				}
				
				//取得順と正解
				if (BadgeInputBtn[0] == 4 && BadgeInputBtn[1] == 7 && BadgeInputBtn[2] == 5 && BadgeInputBtn[3] == 2
					&& BadgeInputBtn[4] == 8 && BadgeInputBtn[5] == 1 && BadgeInputBtn[6] == 6 && BadgeInputBtn[7] == 3) {
					// The pattern 4,7,5,2,8,1,6,3 is checked after every placement, so it fires on
					// the placement that completes it. It starts GameClear1 only while the pickup
					// order was not the correct one; after BadgeGetOrder sets
					// Prog_Gimmic_BadgeCorrect_Flag, the same pattern only plays a sound.
					if (!Prog_Gimmic_BadgeCorrect_Flag)
						StartCoroutine ("GameClear1");
					else
						SoundManager.Instance.PlaySE (SE_CAGEOPEN);
				}
				//ドアに入る時に再びバッジを入力し直す
				else if (Prog_Gimmic_BadgeCorrect_Flag && BadgeInputBtn[0] == 4 && BadgeInputBtn[1] == 7 && BadgeInputBtn[2] == 1
					&& BadgeInputBtn[3] == 6 && BadgeInputBtn[4] == 3 && BadgeInputBtn[5] == 5 && BadgeInputBtn[6] == 2 && BadgeInputBtn[7] == 8) {
					// The second pattern 4,7,1,6,3,5,2,8 counts only after the correct pickup
					// order; BadgeInputClear sets the flag that PhotoBtn checks.
					StartCoroutine ("BadgeInputClear");
				}
			} else {
				SoundManager.Instance.PlaySE (SE_CLICK);
			}
		} else {
			SoundManager.Instance.PlaySE (SE_CLICK);
		}
	}

	//動物の写真の謎解き
	private void PhotoBtn(int NoFlag){
		// Photo buttons respond only after BadgeInputClear has set Prog_Gimmic_BadgeInput_Flag and
		// until the code is solved; otherwise they just click.
		if (!Prog_Gimmic_PaintingBtn_Flag && Prog_Gimmic_BadgeInput_Flag) {
			// StartCoroutine runs PhotoBtnBlink up to its first yield at once, so the coroutine
			// copies this field before any later press can overwrite it.
			PhotoBtnNoFlag = NoFlag;
			StartCoroutine ("PhotoBtnBlink");	//光る

			// PaintingBtn holds the last four presses: the first -1 entry is filled, and when all
			// four are full the entries shift left and the new number goes last. Index 3 is
			// reached with a non -1 value only after entries 0 to 2 were full. Example: presses
			// 5,6,1,24,2 leave [6,1,24,2].
			for (int i = 0; i < 4; i++) {
				if (i == 3 && PaintingBtn [i] != -1) {
					PaintingBtn [0] = PaintingBtn [1];
					PaintingBtn [1] = PaintingBtn [2];
					PaintingBtn [2] = PaintingBtn [3];
					PaintingBtn [3] = NoFlag;
					break;
				} else if (PaintingBtn[i] == -1) {
					PaintingBtn [i] = NoFlag;
					break;
				}
			}
			Debug.Log ("絵：" + PaintingBtn[0] + PaintingBtn[1] + PaintingBtn[2] + PaintingBtn[3]);
			//画像のナンバーを入れる
			if (PaintingBtn [0] == 6 && PaintingBtn [1] == 1 && PaintingBtn [2] == 24 && PaintingBtn [3] == 2) {
				// Matching 6,1,24,2 (oldest first) sets Prog_Gimmic_PaintingBtn_Flag, which the
				// first check then uses to turn later presses into clicks, and shows
				// Obj_42_zoom36_4.
				SoundManager.Instance.PlaySE (SE_EGGOPEN);
				Prog_Gimmic_PaintingBtn_Flag = true;
				Obj_42_zoom36_4.GetComponent<Renderer>().enabled = true;
			}
		}else {
			SoundManager.Instance.PlaySE (SE_CLICK);
		}
	}

	/// <summary>
	/// The button lights for 0.2 seconds and then turns off. The number is kept for the turn-off,
	/// and it covers 0 to 25. Any other value shows nothing.
	/// </summary>
	IEnumerator PhotoBtnBlink() {
		int BtnNo = PhotoBtnNoFlag;
		SoundManager.Instance.PlaySE (SE_S3);
		// The numbers map to button objects in no numeric order of their names, so a new button
		// needs the same case in both switches.
		switch (BtnNo) {
		case 0:
			Obj_47_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 1:
			Obj_12_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 2:
			Obj_44_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 3:
			Obj_48_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 4:
			Obj_45_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 5:
			Obj_49_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 6:
			Obj_46_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 7:
			Obj_50_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 8:
			Obj_26_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 9:
			Obj_51_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 10:
			Obj_13_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 11:
			Obj_29_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 12:
			Obj_10_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 13:
			Obj_27_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 14:
			Obj_52_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 15:
			Obj_17_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 16:
			Obj_24_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 17:
			Obj_22_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 18:
			Obj_21_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 19:
			Obj_20_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 20:
			Obj_19_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 21:
			Obj_28_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 22:
			Obj_9_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 23:
			Obj_25_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 24:
			Obj_11_Btn.GetComponent<Renderer>().enabled = true;
			break;
		case 25:
			Obj_18_Btn.GetComponent<Renderer>().enabled = true;
			break;
		}
		// Each press starts its own coroutine, so overlapping blinks of different buttons turn off
		// independently.
		yield return new WaitForSeconds(0.2f);
		switch (BtnNo) {
		case 0:
			Obj_47_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 1:
			Obj_12_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 2:
			Obj_44_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 3:
			Obj_48_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 4:
			Obj_45_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 5:
			Obj_49_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 6:
			Obj_46_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 7:
			Obj_50_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 8:
			Obj_26_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 9:
			Obj_51_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 10:
			Obj_13_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 11:
			Obj_29_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 12:
			Obj_10_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 13:
			Obj_27_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 14:
			Obj_52_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 15:
			Obj_17_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 16:
			Obj_24_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 17:
			Obj_22_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 18:
			Obj_21_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 19:
			Obj_20_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 20:
			Obj_19_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 21:
			Obj_28_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 22:
			Obj_9_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 23:
			Obj_25_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 24:
			Obj_11_Btn.GetComponent<Renderer>().enabled = false;
			break;
		case 25:
			Obj_18_Btn.GetComponent<Renderer>().enabled = false;
			break;
		}
	}

	/// <summary>
	/// Door flag and sound first; 0.9 s later the view moves to _30_VIEW_ZOOM24 and its background
	/// shows; 2.5 s later EndingFlag1 is set on the StartOptions component of UIObj; InputWait_Flag
	/// is cleared 2 s after that, 5.4 s in all.
	/// </summary>
	IEnumerator GameClear1() {
		InputWait_Flag = true;
		//扉が横にスライドして開く
		Prog_Gimmic_DoorOpen1_Flag = true;
		SoundManager.Instance.PlaySE (SE_DOOROPEN);
		yield return new WaitForSeconds(0.9f);

		Change_ViewSpot (_30_VIEW_ZOOM24);
		Obj_30_zoom24_3.GetComponent<Renderer>().enabled = true;	//background fadein
		yield return new WaitForSeconds(2.5f);
		UIObj.GetComponent<StartOptions>().EndingFlag1 = true;
		yield return new WaitForSeconds(2f);
		InputWait_Flag = false;
	}

	/// <summary>
	/// Same timing as GameClear1 (0.9, 2.5 and 2 s), but it also sets Prog_Gimmic_ExitPad_Flag,
	/// uses the _40_VIEW_ZOOM34 spot and sets EndingFlag2.
	/// </summary>
	IEnumerator GameClear2() {
		InputWait_Flag = true;
		Prog_Gimmic_ExitPad_Flag = true;
		//扉が横にスライドして開く
		Prog_Gimmic_DoorOpen2_Flag = true;
		SoundManager.Instance.PlaySE (SE_DOOROPEN);
		yield return new WaitForSeconds(0.9f);

		Change_ViewSpot (_40_VIEW_ZOOM34);
		Obj_40_zoom34_2.GetComponent<Renderer>().enabled = true;	//白い世界から脱出
		yield return new WaitForSeconds(2.5f);
		UIObj.GetComponent<StartOptions>().EndingFlag2 = true;
		yield return new WaitForSeconds(2f);
		InputWait_Flag = false;
	}

	//鉛筆の芯でAと描く
	IEnumerator PencilShavedClear() {
		// Item slot 1 shows image 2 at once, the sound plays 0.05 s later, and image 3 appears
		// about 2.45 s after the start, when Prog_Item_PencilShaved_Flag is set and Dis_ItemGet(1)
		// refreshes the slot.
		InputWait_Flag = true;
		ItemGets [1].GetComponent<Item_Number>().SetItem(2);
		yield return new WaitForSeconds(0.05f);
		SoundManager.Instance.PlaySE (SE_S2);	
		yield return new WaitForSeconds(2.4f);
		Prog_Item_PencilShaved_Flag = true;	//正解
		ItemGets [1].GetComponent<Item_Number>().SetItem(3);
		Dis_ItemGet(1);
		InputWait_Flag = false;
	}

	//メモを見る
	IEnumerator MemoFillClear() {
		// Item slot 4 steps through images 2, 3 and 4 at 0 s, 1 s and 2.5 s;
		// Prog_Item_MemoFill_Flag is set only at the last step, just before Dis_ItemGet(4).
		InputWait_Flag = true;
		SoundManager.Instance.PlaySE (SE_S1);
		ItemGets [4].GetComponent<Item_Number>().SetItem(2);
		yield return new WaitForSeconds(1f);
		ItemGets [4].GetComponent<Item_Number>().SetItem(3);
		yield return new WaitForSeconds(1.5f);
		Prog_Item_MemoFill_Flag = true;	//正解
		ItemGets [4].GetComponent<Item_Number>().SetItem(4);
		Dis_ItemGet(4);
		InputWait_Flag = false;
	}

	//パズル取得の順番を取得
	private void BadgeGetOrder(int GetFlag){
		// Prog_Gimmic_BadgeGetOrder_Flag is both the write position and the acquired count that
		// BadgeInput compares against, so it has to be incremented after the write. GetFlag is a
		// badge number 1 to 8.
		Prog_Gimmic_BadgeGet_Flag[Prog_Gimmic_BadgeGetOrder_Flag] = GetFlag;	//何番めにどのバッジを取得したか
		Prog_Gimmic_BadgeGetOrder_Flag++;

		//取得順の答え合わせ：その順番に取得されていたら、正解
		if (Prog_Gimmic_BadgeGet_Flag[0] == 1 && Prog_Gimmic_BadgeGet_Flag[1] == 2  && Prog_Gimmic_BadgeGet_Flag[2] == 3 && Prog_Gimmic_BadgeGet_Flag[3] == 4
			&& Prog_Gimmic_BadgeGet_Flag[4] == 5 && Prog_Gimmic_BadgeGet_Flag[5] == 6  && Prog_Gimmic_BadgeGet_Flag[6] == 7 && Prog_Gimmic_BadgeGet_Flag[7] == 8) {
			// The check reads all eight positions, so it can hold only after the eighth badge was
			// recorded, and only if the badges were taken as 1 through 8; the flag changes which
			// slot patterns BadgeInput accepts.
			Prog_Gimmic_BadgeCorrect_Flag = true;
			Obj_42_zoom36_2.GetComponent<Renderer>().enabled = true;	//カギを開ける
			Obj_40_zoom34_Exit.GetComponent<Renderer>().enabled = true;	//ドアが開く絵を出す
			Debug.Log ("正しい順番で謎を解いた");
		}
	}

	/// <summary>
	/// Steps shared by Badge1Clear to Badge7Clear: after the 1 s sound the view is returned, the
	/// badge puzzle is marked solved, Prog_Item_Badge_Flag[N-1] lets BadgeInput offer badge N, its
	/// Obj_BadgeNot object is hidden, item slot 0 is refreshed, and the pickup order is recorded
	/// last.
	/// </summary>
	IEnumerator Badge1Clear() {
		InputWait_Flag = true;
		SoundManager.Instance.PlaySE (SE_1PENCEPUT);
		yield return new WaitForSeconds(1f);
		Change_ViewSpotInit ();
		ReturnView();
		Prog_Gimmic_Badge1_Flag = true;	//正解
		Prog_Item_Badge_Flag[0] = true;
		Obj_BadgeNot1.GetComponent<Renderer>().enabled = false;	//バッジを見えなくする
		Dis_ItemGet(0);
		InputWait_Flag = false;
		// Each call advances the pickup position, so a second call for one pickup would shift
		// every later entry of the order.
		BadgeGetOrder (1);	//パズル取得の順番を取得
	}

	/// <summary>
	/// Same steps as Badge1Clear for badge 2, index 1.
	/// </summary>
	IEnumerator Badge2Clear() {
		InputWait_Flag = true;
		SoundManager.Instance.PlaySE (SE_1PENCEPUT);
		yield return new WaitForSeconds(1f);
		Change_ViewSpotInit ();
		ReturnView();
		Prog_Gimmic_Badge2_Flag = true;	//正解
		Prog_Item_Badge_Flag[1] = true;
		Obj_BadgeNot2.GetComponent<Renderer>().enabled = false;	//バッジを見えなくする
		Dis_ItemGet(0);
		InputWait_Flag = false;
		BadgeGetOrder (2);	//パズル取得の順番を取得
	}

	/// <summary>
	/// Same steps as Badge1Clear for badge 3, index 2.
	/// </summary>
	IEnumerator Badge3Clear() {
		InputWait_Flag = true;
		SoundManager.Instance.PlaySE (SE_1PENCEPUT);
		yield return new WaitForSeconds(1f);
		Change_ViewSpotInit ();
		ReturnView();
		Prog_Gimmic_Badge3_Flag = true;	//正解
		Prog_Item_Badge_Flag[2] = true;
		Obj_BadgeNot3.GetComponent<Renderer>().enabled = false;	//バッジを見えなくする
		Dis_ItemGet(0);
		InputWait_Flag = false;
		BadgeGetOrder (3);	//パズル取得の順番を取得
	}

	/// <summary>
	/// The blue, white and red buttons each show their Obj_8 object for 0.2 s; they change only the
	/// image, no puzzle state.
	/// </summary>
	IEnumerator Badge4BlueBtn() {
		Obj_8_Btn0.GetComponent<Renderer>().enabled = true;	//光る
		yield return new WaitForSeconds(0.2f);
		Obj_8_Btn0.GetComponent<Renderer>().enabled = false;
	}

	IEnumerator Badge4WhiteBtn() {
		Obj_8_Btn1.GetComponent<Renderer>().enabled = true;	//光る
		yield return new WaitForSeconds(0.2f);
		Obj_8_Btn1.GetComponent<Renderer>().enabled = false;
	}

	IEnumerator Badge4RedBtn() {
		Obj_8_Btn2.GetComponent<Renderer>().enabled = true;	//光る
		yield return new WaitForSeconds(0.2f);
		Obj_8_Btn2.GetComponent<Renderer>().enabled = false;
	}
	/// <summary>
	/// Same steps as Badge1Clear for badge 4, index 3.
	/// </summary>
	IEnumerator Badge4Clear() {
		InputWait_Flag = true;
		SoundManager.Instance.PlaySE (SE_1PENCEPUT);
		yield return new WaitForSeconds(1f);
		Change_ViewSpotInit ();
		ReturnView();
		Prog_Gimmic_Badge4_Flag = true;	//正解
		Prog_Item_Badge_Flag[3] = true;
		Obj_BadgeNot4.GetComponent<Renderer>().enabled = false;	//バッジを見えなくする
		Dis_ItemGet(0);
		InputWait_Flag = false;
		BadgeGetOrder (4);	//パズル取得の順番を取得
	}

	/// <summary>
	/// Same steps as Badge1Clear for badge 5, index 4.
	/// </summary>
	IEnumerator Badge5Clear() {
		InputWait_Flag = true;
		SoundManager.Instance.PlaySE (SE_1PENCEPUT);
		yield return new WaitForSeconds(1f);
		Change_ViewSpotInit ();
		ReturnView();
		Prog_Gimmic_Badge5_Flag = true;	//正解
		Prog_Item_Badge_Flag[4] = true;
		Obj_BadgeNot5.GetComponent<Renderer>().enabled = false;	//バッジを見えなくする
		Dis_ItemGet(0);
		InputWait_Flag = false;
		BadgeGetOrder (5);	//パズル取得の順番を取得
	}

	/// <summary>
	/// Same steps as Badge1Clear for badge 6, index 5.
	/// </summary>
	IEnumerator Badge6Clear() {
		InputWait_Flag = true;
		SoundManager.Instance.PlaySE (SE_1PENCEPUT);
		yield return new WaitForSeconds(1f);
		Change_ViewSpotInit ();
		ReturnView();
		Prog_Gimmic_Badge6_Flag = true;	//正解
		Prog_Item_Badge_Flag[5] = true;
		Obj_BadgeNot6.GetComponent<Renderer>().enabled = false;	//バッジを見えなくする
		Dis_ItemGet(0);
		InputWait_Flag = false;
		BadgeGetOrder (6);	//パズル取得の順番を取得
	}

	/// <summary>
	/// Same steps as Badge1Clear for badge 7, index 6.
	/// </summary>
	IEnumerator Badge7Clear() {
		InputWait_Flag = true;
		SoundManager.Instance.PlaySE (SE_1PENCEPUT);
		yield return new WaitForSeconds(1f);
		Change_ViewSpotInit ();
		ReturnView();
		Prog_Gimmic_Badge7_Flag = true;	//正解
		Prog_Item_Badge_Flag[6] = true;
		Obj_BadgeNot7.GetComponent<Renderer>().enabled = false;	//バッジを見えなくする
		Dis_ItemGet(0);
		InputWait_Flag = false;
		BadgeGetOrder (7);	//パズル取得の順番を取得
	}

	IEnumerator BadgeInputClear() {
		InputWait_Flag = true;
		// Set before the wait, so PhotoBtn accepts presses as soon as InputWait_Flag is cleared.
		Prog_Gimmic_BadgeInput_Flag = true;
		SoundManager.Instance.PlaySE (SE_EGGOPEN);
		yield return new WaitForSeconds(1.5f);
		// The two objects appear 1.5 s after the sound, in the same step that InputWait_Flag is
		// cleared.
		Obj_32_zoom26_2_BadgeClear.GetComponent<Renderer>().enabled = true;
		Obj_42_zoom36_3.GetComponent<Renderer>().enabled = true;	//スポットライト
		InputWait_Flag = false;
	}
}
