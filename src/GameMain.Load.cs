/*
 * Restores saved progress from PlayerPrefs into GameMain's fields and then makes the scene match
 * it. DateLoad reads every value first: volume, item flags, puzzle button values and
 * puzzle-progress flags. Only after that does it enable or disable renderers, set Roll_Number and
 * Item_Number components, and fill ItemGet_Flag slots. Later blocks in the method can override
 * what earlier ones set, so the order of the blocks is part of the result. GameWait is a coroutine
 * that holds InputWait_Flag true for a given number of seconds.
 */
using UnityEngine;
using System.Collections;

public partial class GameMain : MonoBehaviour
{
    /// <summary>
    /// Reads every save key, then updates the scene from the loaded values. The visual steps only
    /// read fields loaded earlier in this method, so the loading section must stay first. Renderers
    /// are mostly switched on here and only a few are switched off, so any object not touched keeps
    /// its state from the scene.
    /// </summary>
    void DateLoad()
    {
        //音量記録
        // PlayerPrefs.GetInt returns 0 for a key that was never written, so on a first run every
        // flag in this method reads as false and every button value reads as 0. Convert.ToBoolean
        // treats any nonzero value as true.
        bool saveV = System.Convert.ToBoolean(PlayerPrefs.GetInt("VolumeSave_Flag"));
        // When the save flag is off, the SoundManager volumes are left as they already are. When
        // it is on, both values come from storage.
        if (saveV) {
            SoundManager.Instance.volume.BGM = PlayerPrefs.GetFloat("volume_BGM");
            SoundManager.Instance.volume.SE = PlayerPrefs.GetFloat("volume_SE");
        }


        //ロード

        //アイテム
        Prog_Item_Badge_Flag[0] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Badge_Flag[0]"));
        Prog_Item_Badge_Flag[1] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Badge_Flag[1]"));
        Prog_Item_Badge_Flag[2] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Badge_Flag[2]"));
        Prog_Item_Badge_Flag[3] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Badge_Flag[3]"));
        Prog_Item_Badge_Flag[4] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Badge_Flag[4]"));
        Prog_Item_Badge_Flag[5] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Badge_Flag[5]"));
        Prog_Item_Badge_Flag[6] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Badge_Flag[6]"));
        Prog_Item_Badge_Flag[7] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Badge_Flag[7]"));
        Prog_Item_Pencil_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Pencil_Flag"));
        Prog_Item_PencilShaved_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_PencilShaved_Flag"));
        Prog_Item_Sharpener_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Sharpener_Flag"));
        Prog_Item_Loupe_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Loupe_Flag"));
        Prog_Item_Memo_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Memo_Flag"));
        Prog_Item_MemoFill_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_MemoFill_Flag"));

        //バッジ関連
        Prog_Gimmic_Badge1_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Badge1_Flag"));
        // Button values are stored as plain ints, not flags. Badge1Btn is read at indices 0–4, so
        // it needs at least five elements; Badge2Btn and Badge7Btn need four, Badge5Btn three and
        // Badge6Btn four.
        Badge1Btn[0] = PlayerPrefs.GetInt("Badge1Btn[0]");
        Badge1Btn[1] = PlayerPrefs.GetInt("Badge1Btn[1]");
        Badge1Btn[2] = PlayerPrefs.GetInt("Badge1Btn[2]");
        Badge1Btn[3] = PlayerPrefs.GetInt("Badge1Btn[3]");
        Badge1Btn[4] = PlayerPrefs.GetInt("Badge1Btn[4]");
        Prog_Gimmic_Badge2_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Badge2_Flag"));
        Badge2Btn[0] = PlayerPrefs.GetInt("Badge2Btn[0]");
        Badge2Btn[1] = PlayerPrefs.GetInt("Badge2Btn[1]");
        Badge2Btn[2] = PlayerPrefs.GetInt("Badge2Btn[2]");
        Badge2Btn[3] = PlayerPrefs.GetInt("Badge2Btn[3]");
        Prog_Gimmic_Badge3_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Badge3_Flag"));
        Prog_Gimmic_Badge4_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Badge4_Flag"));
        Prog_Gimmic_Badge5_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Badge5_Flag"));
        Badge5Btn[0] = PlayerPrefs.GetInt("Badge5Btn[0]");
        Badge5Btn[1] = PlayerPrefs.GetInt("Badge5Btn[1]");
        Badge5Btn[2] = PlayerPrefs.GetInt("Badge5Btn[2]");
        Prog_Gimmic_Badge6_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Badge6_Flag"));
        Badge6Btn[0] = PlayerPrefs.GetInt("Badge6Btn[0]");
        Badge6Btn[1] = PlayerPrefs.GetInt("Badge6Btn[1]");
        Badge6Btn[2] = PlayerPrefs.GetInt("Badge6Btn[2]");
        Badge6Btn[3] = PlayerPrefs.GetInt("Badge6Btn[3]");
        Prog_Gimmic_Badge7_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Badge7_Flag"));
        Badge7Btn[0] = PlayerPrefs.GetInt("Badge7Btn[0]");
        Badge7Btn[1] = PlayerPrefs.GetInt("Badge7Btn[1]");
        Badge7Btn[2] = PlayerPrefs.GetInt("Badge7Btn[2]");
        Badge7Btn[3] = PlayerPrefs.GetInt("Badge7Btn[3]");
        Prog_Gimmic_Badge8_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Badge8_Flag"));
        // Despite the Flag suffix, this and the BadgeGet_Flag slots below are ints, not booleans.
        Prog_Gimmic_BadgeGetOrder_Flag = PlayerPrefs.GetInt("Prog_Gimmic_BadgeGetOrder_Flag");
        Prog_Gimmic_BadgeGet_Flag[0] = PlayerPrefs.GetInt("Prog_Gimmic_BadgeGet_Flag[0]");
        Prog_Gimmic_BadgeGet_Flag[1] = PlayerPrefs.GetInt("Prog_Gimmic_BadgeGet_Flag[1]");
        Prog_Gimmic_BadgeGet_Flag[2] = PlayerPrefs.GetInt("Prog_Gimmic_BadgeGet_Flag[2]");
        Prog_Gimmic_BadgeGet_Flag[3] = PlayerPrefs.GetInt("Prog_Gimmic_BadgeGet_Flag[3]");
        Prog_Gimmic_BadgeGet_Flag[4] = PlayerPrefs.GetInt("Prog_Gimmic_BadgeGet_Flag[4]");
        Prog_Gimmic_BadgeGet_Flag[5] = PlayerPrefs.GetInt("Prog_Gimmic_BadgeGet_Flag[5]");
        Prog_Gimmic_BadgeGet_Flag[6] = PlayerPrefs.GetInt("Prog_Gimmic_BadgeGet_Flag[6]");
        Prog_Gimmic_BadgeGet_Flag[7] = PlayerPrefs.GetInt("Prog_Gimmic_BadgeGet_Flag[7]");
        // A save that was never written gives 0 in all eight slots, and that case is replaced by
        // -1 in every slot. For example, {0,0,0,0,0,0,0,0} becomes all -1, while {2,0,0,0,0,0,0,0}
        // keeps its zeros. A stored state that really was all zeros is treated the same as no
        // save.
        if (Prog_Gimmic_BadgeGet_Flag[0] == 0 && Prog_Gimmic_BadgeGet_Flag[1] == 0 && Prog_Gimmic_BadgeGet_Flag[2] == 0
            && Prog_Gimmic_BadgeGet_Flag[3] == 0 && Prog_Gimmic_BadgeGet_Flag[4] == 0 && Prog_Gimmic_BadgeGet_Flag[5] == 0
            && Prog_Gimmic_BadgeGet_Flag[6] == 0 && Prog_Gimmic_BadgeGet_Flag[7] == 0)//全部０の場合
        {
            //値を初期設定
            Prog_Gimmic_BadgeGet_Flag[0] = -1;
            Prog_Gimmic_BadgeGet_Flag[1] = -1;
            Prog_Gimmic_BadgeGet_Flag[2] = -1;
            Prog_Gimmic_BadgeGet_Flag[3] = -1;
            Prog_Gimmic_BadgeGet_Flag[4] = -1;
            Prog_Gimmic_BadgeGet_Flag[5] = -1;
            Prog_Gimmic_BadgeGet_Flag[6] = -1;
            Prog_Gimmic_BadgeGet_Flag[7] = -1;
        }
        Prog_Gimmic_BadgeCorrect_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_BadgeCorrect_Flag"));//バッジ正解
        Prog_Gimmic_DoorOpen1_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_DoorOpen1_Flag"));//ドアオープン
        Prog_Gimmic_BadgeInput_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_BadgeInput_Flag"));
        Prog_Gimmic_PaintingBtn_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_PaintingBtn_Flag"));
        //薔薇
        PaintingBtn[0] = PlayerPrefs.GetInt("PaintingBtn[0]");
        PaintingBtn[1] = PlayerPrefs.GetInt("PaintingBtn[1]");
        PaintingBtn[2] = PlayerPrefs.GetInt("PaintingBtn[2]");
        PaintingBtn[3] = PlayerPrefs.GetInt("PaintingBtn[3]");
        // Same all-zero rule for the four painting buttons. Only all four reading 0 turns them
        // into -1; one nonzero value keeps the others at 0.
        if (PaintingBtn[0] == 0 && PaintingBtn[1] == 0 && PaintingBtn[2] == 0 && PaintingBtn[3] == 0)//全部０の場合
        {
            //値を初期設定
            PaintingBtn[0] = -1;
            PaintingBtn[1] = -1;
            PaintingBtn[2] = -1;
            PaintingBtn[3] = -1;
        }
        //出口
        Prog_Gimmic_ExitPad_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_ExitPad_Flag"));//出口パッド
        // Unlike the painting and badge-order arrays, the exit pad values get no -1 default, so an
        // unsaved pad reads as 0 in each slot.
        ExitPadBtn[0] = PlayerPrefs.GetInt("ExitPadBtn[0]");
        ExitPadBtn[1] = PlayerPrefs.GetInt("ExitPadBtn[1]");
        ExitPadBtn[2] = PlayerPrefs.GetInt("ExitPadBtn[2]");
        ExitPadBtn[3] = PlayerPrefs.GetInt("ExitPadBtn[3]");
        Prog_Gimmic_DoorOpen2_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_DoorOpen2_Flag"));//出口

        //アイテム取得後の処理
        if (Prog_Item_Pencil_Flag)
        {
            // For each item already taken, its "Not" renderers are switched on in every view that
            // shows the item's place. The matching ItemGet_Flag slot is set to 1, and the slot
            // object found by name gets SetItem(1). GameObject.Find only returns active objects,
            // so "itemget1" must be active now, or GetComponent is called on null.
            Obj_3_base3_2_PencilNot.GetComponent<Renderer>().enabled = true;
            Obj_32_zoom26_2_PencilNot.GetComponent<Renderer>().enabled = true;
            // ItemGet_Flag indices follow the item: 1 pencil, 2 sharpener, 3 loupe, 4 memo. The
            // badges share slot 0 below.
            ItemGet_Flag[1] = 1;
            GameObject.Find("itemget1").GetComponent<Item_Number>().SetItem(1);
        }
        if (Prog_Item_Sharpener_Flag)
        {
            // The sharpener has three "Not" objects, one per view it can be seen from, and all
            // three must be switched on together.
            Obj_1_base1_2_SharpenerNot.GetComponent<Renderer>().enabled = true;
            Obj_4_base4_2_SharpenerNot.GetComponent<Renderer>().enabled = true;
            Obj_16_zoom10_2_SharpenerNot.GetComponent<Renderer>().enabled = true;
            ItemGet_Flag[2] = 1;
            GameObject.Find("itemget2").GetComponent<Item_Number>().SetItem(1);
        }
        if (Prog_Item_Loupe_Flag)
        {
            // The loupe pattern is the same as the pencil's: two views, slot 3 and "itemget3".
            Obj_30_zoom24_2_LoupeNot.GetComponent<Renderer>().enabled = true;
            Obj_31_zoom25_2_LoupeNot.GetComponent<Renderer>().enabled = true;
            ItemGet_Flag[3] = 1;
            GameObject.Find("itemget3").GetComponent<Item_Number>().SetItem(1);
        }
        if (Prog_Item_Memo_Flag)
        {
            // The memo has four "Not" objects, so its place looks taken from each of the four
            // views. It uses slot 4 and "itemget4".
            Obj_1_base1_2_MemoNot.GetComponent<Renderer>().enabled = true;
            Obj_2_base2_2_MemoNot.GetComponent<Renderer>().enabled = true;
            Obj_4_base4_2_MemoNot.GetComponent<Renderer>().enabled = true;
            Obj_16_zoom10_2_MemoNot.GetComponent<Renderer>().enabled = true;
            ItemGet_Flag[4] = 1;
            GameObject.Find("itemget4").GetComponent<Item_Number>().SetItem(1);
        }

        //数値のオブジェクトの数合わせ

        //バッジ１
        Obj_41_Number_0.GetComponent<Roll_Number>().SetNumber(Badge1Btn[0]);
        // Each saved digit is passed to the matching Roll_Number, with array index and object
        // suffix lined up one to one. On a first run each value is 0.
        Obj_41_Number_1.GetComponent<Roll_Number>().SetNumber(Badge1Btn[1]);
        Obj_41_Number_2.GetComponent<Roll_Number>().SetNumber(Badge1Btn[2]);
        Obj_41_Number_3.GetComponent<Roll_Number>().SetNumber(Badge1Btn[3]);
        Obj_41_Number_4.GetComponent<Roll_Number>().SetNumber(Badge1Btn[4]);
        //バッジ２
        Obj_38_Number_0.GetComponent<Roll_Number>().SetNumber(Badge2Btn[0]);
        // The Badge2 dials use indices 0–3, matching the four values loaded from "Badge2Btn[n]".
        Obj_38_Number_1.GetComponent<Roll_Number>().SetNumber(Badge2Btn[1]);
        Obj_38_Number_2.GetComponent<Roll_Number>().SetNumber(Badge2Btn[2]);
        Obj_38_Number_3.GetComponent<Roll_Number>().SetNumber(Badge2Btn[3]);
        //バッジ５
        Obj_7_Number_0.GetComponent<Roll_Number>().SetNumber(Badge5Btn[0]);
        // The Badge5 dials take three values.
        Obj_7_Number_1.GetComponent<Roll_Number>().SetNumber(Badge5Btn[1]);
        Obj_7_Number_2.GetComponent<Roll_Number>().SetNumber(Badge5Btn[2]);
        //バッジ６
        switch (Badge6Btn[0])
        {
            // The counts are cumulative: a value n from 1 to 5 switches on shapes 1 through n, so
            // 3 shows tri1, tri2 and tri3. Any other value, including 0 or a negative, matches no
            // case and changes nothing. No branch turns a renderer off.
            case 1:
                Obj_6_zoom0_tri1.GetComponent<Renderer>().enabled = true;
                break;
            case 2:
                Obj_6_zoom0_tri1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_tri2.GetComponent<Renderer>().enabled = true;
                break;
            case 3:
                Obj_6_zoom0_tri1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_tri2.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_tri3.GetComponent<Renderer>().enabled = true;
                break;
            case 4:
                Obj_6_zoom0_tri1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_tri2.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_tri3.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_tri4.GetComponent<Renderer>().enabled = true;
                break;
            case 5:
                Obj_6_zoom0_tri1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_tri2.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_tri3.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_tri4.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_tri5.GetComponent<Renderer>().enabled = true;
                break;
        }
        // Same cumulative rule for the square shapes, driven by Badge6Btn[1].
        switch (Badge6Btn[1])
        {
            case 1:
                Obj_6_zoom0_squ1.GetComponent<Renderer>().enabled = true;
                break;
            case 2:
                Obj_6_zoom0_squ1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_squ2.GetComponent<Renderer>().enabled = true;
                break;
            case 3:
                Obj_6_zoom0_squ1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_squ2.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_squ3.GetComponent<Renderer>().enabled = true;
                break;
            case 4:
                Obj_6_zoom0_squ1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_squ2.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_squ3.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_squ4.GetComponent<Renderer>().enabled = true;
                break;
            case 5:
                Obj_6_zoom0_squ1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_squ2.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_squ3.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_squ4.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_squ5.GetComponent<Renderer>().enabled = true;
                break;
        }
        // Same rule for the pen shapes, driven by Badge6Btn[2].
        switch (Badge6Btn[2])
        {
            case 1:
                Obj_6_zoom0_pen1.GetComponent<Renderer>().enabled = true;
                break;
            case 2:
                Obj_6_zoom0_pen1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_pen2.GetComponent<Renderer>().enabled = true;
                break;
            case 3:
                Obj_6_zoom0_pen1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_pen2.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_pen3.GetComponent<Renderer>().enabled = true;
                break;
            case 4:
                Obj_6_zoom0_pen1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_pen2.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_pen3.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_pen4.GetComponent<Renderer>().enabled = true;
                break;
            case 5:
                Obj_6_zoom0_pen1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_pen2.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_pen3.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_pen4.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_pen5.GetComponent<Renderer>().enabled = true;
                break;
        }
        // Same rule for the hex shapes, driven by Badge6Btn[3]. Only values 1–5 have a case.
        switch (Badge6Btn[3])
        {
            case 1:
                Obj_6_zoom0_hex1.GetComponent<Renderer>().enabled = true;
                break;
            case 2:
                Obj_6_zoom0_hex1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_hex2.GetComponent<Renderer>().enabled = true;
                break;
            case 3:
                Obj_6_zoom0_hex1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_hex2.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_hex3.GetComponent<Renderer>().enabled = true;
                break;
            case 4:
                Obj_6_zoom0_hex1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_hex2.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_hex3.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_hex4.GetComponent<Renderer>().enabled = true;
                break;
            case 5:
                Obj_6_zoom0_hex1.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_hex2.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_hex3.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_hex4.GetComponent<Renderer>().enabled = true;
                Obj_6_zoom0_hex5.GetComponent<Renderer>().enabled = true;
                break;
        }
        //バッジ７
        Obj_15_Number_0.GetComponent<Roll_Number>().SetNumber(Badge7Btn[0]);
        // The Badge7 dials take four values, in index order.
        Obj_15_Number_1.GetComponent<Roll_Number>().SetNumber(Badge7Btn[1]);
        Obj_15_Number_2.GetComponent<Roll_Number>().SetNumber(Badge7Btn[2]);
        Obj_15_Number_3.GetComponent<Roll_Number>().SetNumber(Badge7Btn[3]);
        //出口
        Obj_42_Number_4_0.GetComponent<Roll_Number>().SetNumber(ExitPadBtn[0]);
        // The exit pad dials get the raw stored values, which are 0 when never saved, as noted
        // above.
        Obj_42_Number_4_1.GetComponent<Roll_Number>().SetNumber(ExitPadBtn[1]);
        Obj_42_Number_4_2.GetComponent<Roll_Number>().SetNumber(ExitPadBtn[2]);
        Obj_42_Number_4_3.GetComponent<Roll_Number>().SetNumber(ExitPadBtn[3]);


        //既取得アイテム処理
        if (Prog_Item_PencilShaved_Flag)
        {
            // This runs after the acquisition blocks above, so whatever SetItem(3) sets on
            // ItemGets[1] comes after the SetItem(1) calls there.
            ItemGets[1].GetComponent<Item_Number>().SetItem(3);
        }
        if (Prog_Item_MemoFill_Flag)
        {
            // SetItem(4) on ItemGets[4] is applied only when the memo-fill flag was saved as
            // nonzero.
            ItemGets[4].GetComponent<Item_Number>().SetItem(4);
        }
        if (Prog_Item_Badge_Flag[0])
        {
            // Every badge turns its own "Not" renderer off but shares ItemGet_Flag[0] and
            // "itemget0". Holding any one badge sets the shared slot, and holding several just
            // repeats the same assignment.
            Obj_BadgeNot1.GetComponent<Renderer>().enabled = false;
            ItemGet_Flag[0] = 1;
            GameObject.Find("itemget0").GetComponent<Item_Number>().SetItem(1);
        }
        if (Prog_Item_Badge_Flag[1])
        {
            Obj_BadgeNot2.GetComponent<Renderer>().enabled = false;
            ItemGet_Flag[0] = 1;
            GameObject.Find("itemget0").GetComponent<Item_Number>().SetItem(1);
        }
        if (Prog_Item_Badge_Flag[2])
        {
            Obj_BadgeNot3.GetComponent<Renderer>().enabled = false;
            ItemGet_Flag[0] = 1;
            GameObject.Find("itemget0").GetComponent<Item_Number>().SetItem(1);
        }
        if (Prog_Item_Badge_Flag[3])
        {
            Obj_BadgeNot4.GetComponent<Renderer>().enabled = false;
            ItemGet_Flag[0] = 1;
            GameObject.Find("itemget0").GetComponent<Item_Number>().SetItem(1);
        }
        if (Prog_Item_Badge_Flag[4])
        {
            Obj_BadgeNot5.GetComponent<Renderer>().enabled = false;
            ItemGet_Flag[0] = 1;
            GameObject.Find("itemget0").GetComponent<Item_Number>().SetItem(1);
        }
        if (Prog_Item_Badge_Flag[5])
        {
            Obj_BadgeNot6.GetComponent<Renderer>().enabled = false;
            ItemGet_Flag[0] = 1;
            GameObject.Find("itemget0").GetComponent<Item_Number>().SetItem(1);
        }
        if (Prog_Item_Badge_Flag[6])
        {
            Obj_BadgeNot7.GetComponent<Renderer>().enabled = false;
            ItemGet_Flag[0] = 1;
            GameObject.Find("itemget0").GetComponent<Item_Number>().SetItem(1);
        }
        if (Prog_Item_Badge_Flag[7])
        {
            Obj_BadgeNot8.GetComponent<Renderer>().enabled = false;
            ItemGet_Flag[0] = 1;
            GameObject.Find("itemget0").GetComponent<Item_Number>().SetItem(1);
        }

        //ギミック進行

        if (Prog_Gimmic_BadgeCorrect_Flag)//正解後
        {
           // After a correct badge answer, two more renderers are switched on. Nothing in this
           // method switches them off again.
           Obj_42_zoom36_2.GetComponent<Renderer>().enabled = true;
           Obj_40_zoom34_Exit.GetComponent<Renderer>().enabled = true;
        }
        if (Prog_Gimmic_BadgeInput_Flag)//ドア開いた後（インバッジ空中状態）
        {
            // This block runs after the per-badge blocks. It switches all eight "Not" renderers
            // back on and clears ItemGet_Flag[0], overriding them. If it ran before them, badges
            // held in the save would hide those renderers again and set the slot back to 1.
            Obj_BadgeNot1.GetComponent<Renderer>().enabled = true;
            Obj_BadgeNot2.GetComponent<Renderer>().enabled = true;
            Obj_BadgeNot3.GetComponent<Renderer>().enabled = true;
            Obj_BadgeNot4.GetComponent<Renderer>().enabled = true;
            Obj_BadgeNot5.GetComponent<Renderer>().enabled = true;
            Obj_BadgeNot6.GetComponent<Renderer>().enabled = true;
            Obj_BadgeNot7.GetComponent<Renderer>().enabled = true;
            Obj_BadgeNot8.GetComponent<Renderer>().enabled = true;
            ItemGet_Flag[0] = 0;
            Obj_32_zoom26_2_BadgeClear.GetComponent<Renderer>().enabled = true;
            Obj_42_zoom36_3.GetComponent<Renderer>().enabled = true;
        }
        if (Prog_Gimmic_PaintingBtn_Flag)//バッジクリアー入力後
        {
            // This is applied last and only switches one more renderer on, so it does not depend
            // on the blocks above.
            Obj_42_zoom36_4.GetComponent<Renderer>().enabled = true;
        }

        // Reaching this log means every step above finished; a failed Find or GetComponent would
        // throw before it.
        Debug.Log("★データロード完了");

    }
    //入力ロックの待つ処理。S秒待ちたい処理でこの関数にS秒を渡す
    private IEnumerator GameWait(float s)
    {
        // The flag is set before the first yield, so input is locked from the frame the coroutine
        // is started with StartCoroutine. Calling the method without StartCoroutine runs none of
        // this body.
        InputWait_Flag = true;
        Debug.Log("待機開始" + s + "秒");

        // WaitForSeconds counts scaled time, so it is stretched by Time.timeScale and does not
        // finish while timeScale is 0.
        yield return new WaitForSeconds(s);

        Debug.Log(s + "秒経ちました");

        // The flag is one bool, not a counter. If two GameWait runs overlap, the first to finish
        // clears it while the other is still waiting.
        InputWait_Flag = false;
    }
}
