/*
 * Central state and helpers for a game built from 53 background views, a six-slot item bar and
 * many puzzle flags and dial arrays. Awake spawns an AdMobManager prefab if none exists. Start
 * then instantiates every view prefab from Resources, caches scene objects by name while they are
 * still active, restores progress through DateLoad and finally hides every view. Moving between
 * views takes two steps: Change_ViewSpotInit hides the current view and Change_ViewSpot shows the
 * next one, while ReturnView goes back through ViewReturn2 before ViewReturn. Items go from owned
 * to selected to enlarged through Dis_ItemGet, Dis_ItemSelect and the window pair, which share one
 * saved position and scale, and DateSave writes progress to PlayerPrefs as ints.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class GameMain : MonoBehaviour{

	//VIEW_MAX+1枚分の背景を作る. 端から順に0から数字を設定する
	private const int VIEW_MAX = 52;
	/// <summary>
	/// Each constant is a slot in Views, and slot i holds the prefab loaded as "Prefabs/View" plus
	/// i, so _12_VIEW_ZOOM6 is 12 and comes from Prefabs/View12. BASE views take slots 0 to 5 and
	/// ZOOM views take 6 to 52, so a ZOOM number is always six less than its slot.
	/// </summary>
	private const int _00_VIEW_BASE0 = 0;
	private const int _01_VIEW_BASE1 = 1;
	private const int _02_VIEW_BASE2 = 2;
	private const int _03_VIEW_BASE3 = 3;
	private const int _04_VIEW_BASE4 = 4;
	private const int _05_VIEW_BASE5 = 5;
	private const int _06_VIEW_ZOOM0 = 6;
	private const int _07_VIEW_ZOOM1 = 7;
	private const int _08_VIEW_ZOOM2 = 8;
	private const int _09_VIEW_ZOOM3 = 9;
	private const int _10_VIEW_ZOOM4 = 10;
	private const int _11_VIEW_ZOOM5 = 11;
	private const int _12_VIEW_ZOOM6 = 12;
	private const int _13_VIEW_ZOOM7 = 13;
	private const int _14_VIEW_ZOOM8 = 14;
	private const int _15_VIEW_ZOOM9 = 15;
	private const int _16_VIEW_ZOOM10 = 16;
	private const int _17_VIEW_ZOOM11 = 17;
	private const int _18_VIEW_ZOOM12 = 18;
	private const int _19_VIEW_ZOOM13 = 19;
	private const int _20_VIEW_ZOOM14 = 20;
	private const int _21_VIEW_ZOOM15 = 21;
	private const int _22_VIEW_ZOOM16 = 22;
	private const int _23_VIEW_ZOOM17 = 23;
	private const int _24_VIEW_ZOOM18 = 24;
	private const int _25_VIEW_ZOOM19 = 25;
	private const int _26_VIEW_ZOOM20 = 26;
	private const int _27_VIEW_ZOOM21 = 27;
	private const int _28_VIEW_ZOOM22 = 28;
	private const int _29_VIEW_ZOOM23 = 29;
	private const int _30_VIEW_ZOOM24 = 30;
	private const int _31_VIEW_ZOOM25 = 31;
	private const int _32_VIEW_ZOOM26 = 32;
	private const int _33_VIEW_ZOOM27 = 33;
	private const int _34_VIEW_ZOOM28 = 34;
	private const int _35_VIEW_ZOOM29 = 35;
	private const int _36_VIEW_ZOOM30 = 36;
	private const int _37_VIEW_ZOOM31 = 37;
	private const int _38_VIEW_ZOOM32 = 38;
	private const int _39_VIEW_ZOOM33 = 39;
	private const int _40_VIEW_ZOOM34 = 40;
	private const int _41_VIEW_ZOOM35 = 41;
	private const int _42_VIEW_ZOOM36 = 42;
	private const int _43_VIEW_ZOOM37 = 43;
	private const int _44_VIEW_ZOOM38 = 44;
	private const int _45_VIEW_ZOOM39 = 45;
	private const int _46_VIEW_ZOOM40 = 46;
	private const int _47_VIEW_ZOOM41 = 47;
	private const int _48_VIEW_ZOOM42 = 48;
	private const int _49_VIEW_ZOOM43 = 49;
	private const int _50_VIEW_ZOOM44 = 50;
	private const int _51_VIEW_ZOOM45 = 51;
	/// <summary>
	/// The last constant equals VIEW_MAX, and Start loops with i &lt;= VIEW_MAX. Adding a view
	/// means raising VIEW_MAX and providing a prefab with the next number.
	/// </summary>
	private const int _52_VIEW_ZOOM46 = 52;

	//アイテム画面枠数
	private const int ITEM_MAX = 5;
	
	//サウンドNo
	//SE
	private const int SE_CLICK = 0;
	/// <summary>
	/// Each SE value is an index passed to SoundManager.Instance.PlaySE. The values run from 0 to
	/// 51 with no gaps, so renumbering one changes the index every call site passes.
	/// </summary>
	private const int SE_VIEWCHANGE = 1;
	private const int SE_ITEMSELECT = 2;
	private const int SE_ITEMGET = 3;
	private const int SE_SAVE = 4;
	private const int SE_KINUZURE = 5;
	private const int SE_SWITCHON = 6;
	private const int SE_DIAL = 7;
	private const int SE_R2BOXOPEN= 8;
	private const int SE_WOODSHELFOPEN= 9;
	private const int SE_LBOX1OPEN= 10;
	private const int SE_RBOX1OPEN= 11;
	private const int SE_ROSEOPENCLEAR= 12;
	private const int SE_DOOROPEN= 13;
	private const int SE_CARDBTNON= 14;
	private const int SE_DOORNOTOPEN= 15;
	private const int SE_SLIDINGOPEN= 16;
	private const int SE_1PENCEPUT= 17;
	private const int SE_EGGOPEN= 18;
	private const int SE_CAGEOPEN= 19;
	private const int SE_1PENCEDROP= 20;
	private const int SE_6PENCEDROP= 21;
	private const int SE_S1= 22;
	private const int SE_S2= 23;
	private const int SE_S3= 24;
	private const int SE_S4= 25;
	private const int SE_S5= 26;
	private const int SE_S6= 27;
	private const int SE_S7= 28;
	private const int SE_S8= 29;
	private const int SE_SMARTPHONE= 30;
	private const int SE_REDBOXOPEN= 31;
	private const int SE_6PENCEPUT_PO= 32;
	private const int SE_RINGCASEOPEN= 33;
	private const int SE_MATCHFIRE= 34;
	private const int SE_MATCHOUT= 35;
	private const int SE_6PENCEPUT_HE= 36;
	private const int SE_DISHPUT= 37;
	private const int SE_RINGPUT= 38;
	private const int SE_SCALEOPEN= 39;
	private const int SE_PEARCUT= 40;
	private const int SE_SOUT= 41;
	private const int SE_CLEAR = 42;
	private const int SE_D1 = 43;
	private const int SE_D2 = 44;
	private const int SE_D3 = 45;
	private const int SE_D4 = 46;
	private const int SE_D5 = 47;
	private const int SE_D6 = 48;
	private const int SE_D7 = 49;
	private const int SE_D8 = 50;
	private const int SE_D9 = 51;

	private const int MAX_LOGS = 30;
	private List<string> logs = new List<string>();

	//アイテムゲット画像	
	private int[] ItemGet_Flag = new int[ITEM_MAX+1];
	/// <summary>
	/// ItemGets and ItemGet_Flag both have ITEM_MAX+1 = 6 slots, indices 0 to 5. Start fills
	/// ItemGets from objects named itemget0 to itemget5, and a flag value of 1 marks a slot as
	/// owned, which is the value Dis_ItemSelect tests.
	/// </summary>
	private GameObject[] ItemGets = new GameObject[ITEM_MAX+1];
	//アイテム画面選択状態を管理するフラグ
	private int ItemSelect_Flag = -1;
	/// <summary>
	/// -1 means no item is enlarged. Dis_ItemWindowRun stores the enlarged slot here, and
	/// Dis_ItemWindow_Close sets it back to -1 together with ItemSelect_Flag.
	/// </summary>
	private int ItemSelectBig_Flag = -1;
	/// <summary>
	/// One-shot switch: when true, the next Dis_ItemWindowRun skips its select sound and clears
	/// this flag.
	/// </summary>
	private bool ItemSelectBigSENot_Flag;
	private bool ItemWindow_Flag;
	//特殊
	private Vector3 Odd_ItemGets_Pos;
	/// <summary>
	/// One saved position and scale shared by all slots, so only one item can be enlarged at a
	/// time. A second Dis_ItemWindowRun before Dis_ItemWindow_Close would overwrite these with the
	/// already enlarged values, and the icon could then not be restored.
	/// </summary>
	private Vector3 Odd_ItemGets_Scale;
	//現在の背景
	private int ViewSpot = 0;		//現在カメラが向いてる場所
	//指定の背景まで移動
	private int ViewReturn = -1;	//ViewSpot移動先,YESNO設置場所
	/// <summary>
	/// -1 means there is no second target. ReturnView checks this field before ViewReturn.
	/// </summary>
	private int ViewReturn2 = -1;	/*ViewSpot移動先 第二 ViewReturn=29,ViewReturn2=25 時
									  ダイアル全揃えでView25c開く*/

	//背景スプライト格納配列
	private GameObject[] Views = new GameObject[VIEW_MAX+1];		//オブジェクト格納,Instantiate作成
	//画面情報説明格納変数
	private GameObject DescriptionObj;		//オブジェクト格納,Instantiate作成
	//説明文表示フラグ
	private bool DescriptionFlag = false;

	//クリックエフェクト格納変数
	private GameObject ClickEffect;			//オブジェクト格納,Instantiate作成
	//戻るボタンエフェクト格納変数
	private GameObject ReturnBtnEffect;		//オブジェクト格納,Instantiate作成
	
	//画像切り替え用アングル矢印循環アイコン
	private GameObject Obj_icon_CirclePR1;	//オブジェクト格納,Instantiate作成

	private GameObject Obj_icon_CirclePR2;	//オブジェクト格納,Instantiate作成

	//スマホ版実験場
	public Camera cam;         
	private float cam_width = 640;
	private float cam_height = 960;
	private float pixelPerUnit = 100;
	
	// ドラッグ開始座標格納変数
	private float OnTouchStart_x;
	private float OnTouchStart_y;

	//判定とドラッグが判定する閾値
	private float OnTouchrange_play = 10;
	
	// その他OBJ格納
	private GameObject UIObj;
	private GameObject OPObj;
	// 各Loadが全て終わったフラグ
	public bool DateLoad_Flag = false;
	// タッチ、入力が有効かを判参考にするフラグ
	//１度FirstLRSwipe_Flagが発動されているかを確認する用
	//trueで終裏を判定します
	public bool InputWait_Flag = false;
	public bool FirstLRSwipe_Flag;


	//広告表示にかかる最低秒数
	private float AdWaitTime=5;

	//オープニング動作が完了しましたの、フラグ
	private bool OPEnd_Flag=false;
	
	//未入力による広告表示フラグ
	//放置時独自Update処理待機フラグ
	private bool NotInputAd_Flag;
	//botの情報反映処理に使用するフラグ
	private bool NotInputAd_TimeInputFlag;

	//放置による広告表示の秒数設定
	private float NotInputAd_On = 60;
	/// <summary>
	/// Timestamp in Time.realtimeSinceStartup seconds. NotInputAd measures the gap from this value
	/// against NotInputAd_On and resets it when the ad fires.
	/// </summary>
	private float NotInputAd_OnTime;

	//プログレ用変数
	//アイテム関連取得フラグ
	//バッジ取得フラグ***********************
	private bool[] Prog_Item_Badge_Flag = new bool[8];
	//鉛筆
	private bool Prog_Item_Pencil_Flag;
	//削った鉛筆
	private bool Prog_Item_PencilShaved_Flag;
	//横
	private bool Prog_Item_Sharpener_Flag;
	//虫眼鏡
	private bool Prog_Item_Loupe_Flag;
	//メモ帳メモ
	private bool Prog_Item_Memo_Flag;
	//メモ帳メモAA
	private bool Prog_Item_MemoFill_Flag;

	//ギミック関連取得フラグ
	//1箱、バッジダイアル
	private bool Prog_Gimmic_Badge1_Flag;
	//5つのダイアル数を格納する配列
	private int[] Badge1Btn = new int[5];
		//あけていい
	//2箱、バッジ3mm 押す順番間違えたら、失敗、処理を行う
	private bool Prog_Gimmic_Badge2_Flag;
	//4つの3にボタン数を格納する配列
	private int[] Badge2Btn = new int[4];
	//3引き出し、バッジ丸
	private bool Prog_Gimmic_Badge3_Flag;
	//4机
	private bool Prog_Gimmic_Badge4_Flag;
	//5本棚、バッジ数字ダイアル
	private bool Prog_Gimmic_Badge5_Flag;
	//3つのダイアル数を格納する配列
	//あけていい
	private int[] Badge5Btn = new int[3];
	//6引き戸式冷蔵庫、バッジ文字、
	private bool Prog_Gimmic_Badge6_Flag;
	//4つのダイアル数を格納する配列
	//あけていい
	private int[] Badge6Btn = new int[4];
	//7絵画、バッジ四角抜け、
	private bool Prog_Gimmic_Badge7_Flag;
	//4つのダイアル数を格納する配列
	private int[] Badge7Btn = new int[4];
	//8紙、鉛筆ゲット
	private bool Prog_Gimmic_Badge8_Flag;
	//9ドア数字
	//バッジ取得順番、必要
	private int Prog_Gimmic_BadgeGetOrder_Flag;
	//バッジ取得数格納配列
	private int[] Prog_Gimmic_BadgeGet_Flag = {-1,-1,-1,-1,-1,-1,-1,-1};
	//バッジ正解フラグ
	private bool Prog_Gimmic_BadgeCorrect_Flag;
	//ドア1番解錠
	private bool Prog_Gimmic_DoorOpen1_Flag;
	
	//26バッジ正解によるドア開けたフラグ
	private bool Prog_Gimmic_BadgeInput_Flag;


	//32額縁の絵を取得したフラグ
	private bool Prog_Gimmic_PaintingBtn_Flag;
	//0の中の、画像の押した数、格納用配列
	private int[] PaintingBtn = {-1,-1,-1,-1};
		

	//34に行くための出口暗証フラグ
	private bool Prog_Gimmic_ExitPad_Flag;
	//入力数を格納する
	private int[] ExitPadBtn = new int[4];

	//35教卓解錠フラグ
	private bool Prog_Gimmic_DoorOpen2_Flag;
	//37machimeganeでゲットしていれば中の字がかいてある
	private bool Prog_Gimmic_MemoFillBig_Flag;
	//29badgeins部屋に すべてのバッジが集まっていれば反応する、ルーペになる
	//ｂage3

	//ボタン格納用int変数
	private int[] Badge3Btn = new int[5];
	//24badgeins部屋に すべてのバッジが集まっていれば反応する、ルーペになる
	//ｂage4
	private int[] Badge4Btn = new int[6];

	//バッジ以外で取得できる虫眼鏡が取得されているかどうか
	//9,10,37とか
	private bool Prog_Gimmic_Loupe9_2_Flag;
	private bool Prog_Gimmic_Loupe9_3_Flag;
	private bool Prog_Gimmic_Loupe10_2_Flag;
	private bool Prog_Gimmic_Loupe10_3_Flag;
	private bool Prog_Gimmic_Loupe52_2_Flag;
	private bool Prog_Gimmic_Loupe52_3_Flag;

	//13の矢印クリックでバッジ取得フラグ
	//key番号10 LBoxRed
	private bool Prog_Gimmic_ClearBoxBlue_Flag;
	//key番号18 LBoxYellow
	private bool Prog_Gimmic_ClearBoxGreen_Flag;
	//key番号21 LBoxGreen
	private bool Prog_Gimmic_ClearBoxRed_Flag;
	//key番号8 LBoxBlue
	private bool Prog_Gimmic_ClearBoxYellow_Flag;

	//バッジ入力を行うエリア//LBoxBadgeOpenFlag
	//key番号9バッジinsフラグ
	private int Prog_Gimmic_BadgeInputOrder_Flag;
	//取得バッジkey番号格納
	private int[] BadgeInputBtn = {-1,-1,-1,-1,-1,-1,-1,-1};

//photoアイテムをクリックした時に使用する番号
	private int PhotoBtnNoFlag=-1;


	//索引オジェクト格納用　思いつかなかったため力業
	//base1_2_MemoNot,SharpenerNot
	private GameObject Obj_1_base1_2_MemoNot;
	/// <summary>
	/// These references are cached once in Start. Through them, later code can reach the objects
	/// even after they are inactive, which GameObject.Find cannot do.
	/// </summary>
	private GameObject Obj_1_base1_2_SharpenerNot;
	//base2_2_MemoNott
	private GameObject Obj_2_base2_2_MemoNot;
	//base3_2_PencilNot
	private GameObject Obj_3_base3_2_PencilNot;
	//base4_2_MemoNot,SharpenerNot
	private GameObject Obj_4_base4_2_MemoNot;
	private GameObject Obj_4_base4_2_SharpenerNot;
	//zoom3_2_GrayUnionFil
	private GameObject Obj_9_zoom3_2;
	//zoom3_3_SakuraF
	private GameObject Obj_9_zoom3_3;
	//zoom4_2_OkaasanMail
	private GameObject Obj_10_zoom4_2;
	//zoom4_3_GreenBadge
	private GameObject Obj_10_zoom4_3;
	private GameObject Obj_16_zoom10_2_MemoNot;
	private GameObject Obj_16_zoom10_2_SharpenerNot;
	private GameObject Obj_30_zoom24_2_LoupeNot;
	private GameObject Obj_30_zoom24_3;
	private GameObject Obj_31_zoom25_2_LoupeNot;
	private GameObject Obj_32_zoom26_2_PencilNot;
	private GameObject Obj_32_zoom26_2_BadgeClear;
	private GameObject Obj_34_zoom28_2;
	private GameObject Obj_35_zoom29_2;
	private GameObject Obj_36_zoom30_2;
	private GameObject Obj_37_zoom31_2;

	//**********************************
	private GameObject Obj_40_zoom34_2;
	private GameObject Obj_42_zoom36_2;
	private GameObject Obj_42_zoom36_3;
	private GameObject Obj_42_zoom36_4;
	private GameObject Obj_52_zoom46_2;
	private GameObject Obj_52_zoom46_3;
	
	//Obj_BadgeNot1
	private GameObject Obj_BadgeNot1;
	private GameObject Obj_BadgeNot2;
	private GameObject Obj_BadgeNot3;
	private GameObject Obj_BadgeNot4;
	private GameObject Obj_BadgeNot5;
	private GameObject Obj_BadgeNot6;
	private GameObject Obj_BadgeNot7;
	private GameObject Obj_BadgeNot8;
	//tri5-1
	private GameObject Obj_6_zoom0_tri1;
	private GameObject Obj_6_zoom0_tri2;
	private GameObject Obj_6_zoom0_tri3;
	private GameObject Obj_6_zoom0_tri4;
	private GameObject Obj_6_zoom0_tri5;
	//squ5-1
	private GameObject Obj_6_zoom0_squ1;
	private GameObject Obj_6_zoom0_squ2;
	private GameObject Obj_6_zoom0_squ3;
	private GameObject Obj_6_zoom0_squ4;
	private GameObject Obj_6_zoom0_squ5;
	//pen5-1
	private GameObject Obj_6_zoom0_pen1;
	private GameObject Obj_6_zoom0_pen2;
	private GameObject Obj_6_zoom0_pen3;
	private GameObject Obj_6_zoom0_pen4;
	private GameObject Obj_6_zoom0_pen5;
	//hex5-1
	private GameObject Obj_6_zoom0_hex1;
	private GameObject Obj_6_zoom0_hex2;
	private GameObject Obj_6_zoom0_hex3;
	private GameObject Obj_6_zoom0_hex4;
	private GameObject Obj_6_zoom0_hex5;

	private GameObject Obj_8_Btn0;
	private GameObject Obj_8_Btn1;
	private GameObject Obj_8_Btn2;

	//obj_33zoom27
	//backgrundFileの中に、ダミーのobj屋を作りボタンにそれぞれ引っ付ける
	//バッジ取得時にダミーをダミーのまま入れ替え表示する
	private GameObject Obj_33_zoom27_2_Badge0;
	private GameObject Obj_33_zoom27_2_Badge1;
	private GameObject Obj_33_zoom27_2_Badge2;
	private GameObject Obj_33_zoom27_2_Badge3;
	private GameObject Obj_33_zoom27_2_Badge4;
	private GameObject Obj_33_zoom27_2_Badge5;
	private GameObject Obj_33_zoom27_2_Badge6;
	private GameObject Obj_33_zoom27_2_Badge7;
	
	
	//更に力技
	private GameObject Obj_9_Btn;
	private GameObject Obj_10_Btn;
	private GameObject Obj_11_Btn;
	private GameObject Obj_12_Btn;
	private GameObject Obj_13_Btn;

	private GameObject Obj_17_Btn;

	private GameObject Obj_18_Btn;
	private GameObject Obj_19_Btn;
	private GameObject Obj_20_Btn;
	private GameObject Obj_21_Btn;
	private GameObject Obj_22_Btn;

	private GameObject Obj_24_Btn;
	private GameObject Obj_25_Btn;
	private GameObject Obj_26_Btn;
	private GameObject Obj_27_Btn;
	private GameObject Obj_28_Btn;
	private GameObject Obj_29_Btn;


	private GameObject Obj_44_Btn;

	private GameObject Obj_45_Btn;
	private GameObject Obj_46_Btn;

	private GameObject Obj_47_Btn;
	private GameObject Obj_48_Btn;
	private GameObject Obj_49_Btn;
	private GameObject Obj_50_Btn;
	private GameObject Obj_51_Btn;
	private GameObject Obj_52_Btn;

	
	//[7_zoom1_dial0-1_number]
	private GameObject Obj_7_Number_0;
	private GameObject Obj_7_Number_1;
	private GameObject Obj_7_Number_2;
	

	/////[15_zoom9_education_bOx2_number]
	private GameObject Obj_15_Number_0;
	private GameObject Obj_15_Number_1;
	private GameObject Obj_15_Number_2;
	private GameObject Obj_15_Number_3;
	
	//[33_zoom27_Mato_number]
	private GameObject Obj_33_Number_0;
	private GameObject Obj_33_Number_1;
	private GameObject Obj_33_Number_2;
	private GameObject Obj_33_Number_3;
	private GameObject Obj_33_Number_4;
	private GameObject Obj_33_Number_5;
	private GameObject Obj_33_Number_6;
	private GameObject Obj_33_Number_7;
	//[38_zoom32_BackNumber_number]
	private GameObject Obj_38_Number_0;
	private GameObject Obj_38_Number_1;
	private GameObject Obj_38_Number_2;
	private GameObject Obj_38_Number_3;

	//[40-zoom34-out]
	private GameObject Obj_40_zoom34_Exit;
	//[41zoom35paintingscreen-Number]
	private GameObject Obj_41_Number_0;
	private GameObject Obj_41_Number_1;
	private GameObject Obj_41_Number_2;
	private GameObject Obj_41_Number_3;
	private GameObject Obj_41_Number_4;
	//[42zoom36bigclock_Number_4]
	private GameObject Obj_42_Number_4_0;
	private GameObject Obj_42_Number_4_1;
	private GameObject Obj_42_Number_4_2;
	private GameObject Obj_42_Number_4_3;


	//ゲットしたときのコライダー返し//itemanime_col4で再生中はコライダーが無効になっている
	//item1,2,3,4,5には_colするための物
	private GameObject Obj_itemget4_Col;
		

	//決めたばかりのタップエフェクト表示用フラグ
	private bool FlickFlag;
	private Vector3 aTapPoint;

	//アイテム取得時に渡す色変え用名前絞り込み
	private static Dictionary<string, int> bf;
	
	//初期フラグ、以前と違いFirst直下にObjがあるかどうかで
	//判定を行う
	//こっちは　それを判定しない物
	private bool FirstItemGet_Flag = true;
	//初期コライダー格納用、アイテムゲット検出用に使用
	private GameObject Odd_Colliderobj;
	
	/// <summary>
	/// Writes progress to PlayerPrefs. Each key spells out the field name, and each array element
	/// gets its own key, such as "Badge1Btn[0]". Bools go through Convert.ToInt32 and are stored as
	/// 1 or 0. Loading has to use the same literal keys, so renaming a string here makes that value
	/// fall back to its default on the next load. PlayerPrefs.Save is not called here, and Unity
	/// writes the values to storage on application quit.
	/// </summary>
	public void DateSave() {
		
		//bool型情報に関してはそのまま保存できないのでint型に置き換えて送り返すために		
		bool volume_Flag = true;
		//ゲーム上に登場するbool型変数に関しては1回1回、億万保存してしまう。動作が完了した処理に関しては処理終了と共に保存すること


		
			//ボリュームに関する事項はゲーム起動時にスライダを動かしたかどうかで判定されているが、それらの判定を行うフラグの保存を行う

		PlayerPrefs.SetInt("VolumeSave_Flag", Convert.ToInt32(volume_Flag));

		// Volumes are read from the SoundManager singleton when the save runs, so the current
		// values are stored. The VolumeSave_Flag key above is always written as 1, because
		// volume_Flag is the local constant true.
		PlayerPrefs.SetFloat("volume_BGM", SoundManager.Instance.volume.BGM);
		PlayerPrefs.SetFloat("volume_SE", SoundManager.Instance.volume.SE);

		//*****************************バッジに関する情報*************************
		//バッジ情報保存
		PlayerPrefs.SetInt("Prog_Item_Badge_Flag[0]", Convert.ToInt32(Prog_Item_Badge_Flag[0]));
		// One key per badge index from 0 to 7. Nothing loops over the array, so any change to its
		// size needs matching lines here.
		PlayerPrefs.SetInt("Prog_Item_Badge_Flag[1]", Convert.ToInt32(Prog_Item_Badge_Flag[1]));
		PlayerPrefs.SetInt("Prog_Item_Badge_Flag[2]", Convert.ToInt32(Prog_Item_Badge_Flag[2]));
		PlayerPrefs.SetInt("Prog_Item_Badge_Flag[3]", Convert.ToInt32(Prog_Item_Badge_Flag[3]));
		PlayerPrefs.SetInt("Prog_Item_Badge_Flag[4]", Convert.ToInt32(Prog_Item_Badge_Flag[4]));
		PlayerPrefs.SetInt("Prog_Item_Badge_Flag[5]", Convert.ToInt32(Prog_Item_Badge_Flag[5]));
		PlayerPrefs.SetInt("Prog_Item_Badge_Flag[6]", Convert.ToInt32(Prog_Item_Badge_Flag[6]));
		PlayerPrefs.SetInt("Prog_Item_Badge_Flag[7]", Convert.ToInt32(Prog_Item_Badge_Flag[7]));

		//鉛筆情報保存
		PlayerPrefs.SetInt("Prog_Item_Pencil_Flag", Convert.ToInt32(Prog_Item_Pencil_Flag));
		PlayerPrefs.SetInt("Prog_Item_PencilShaved_Flag", Convert.ToInt32(Prog_Item_PencilShaved_Flag));
		PlayerPrefs.SetInt("Prog_Item_Sharpener_Flag", Convert.ToInt32(Prog_Item_Sharpener_Flag));

		//虫眼鏡情報保存
		PlayerPrefs.SetInt("Prog_Item_Loupe_Flag", Convert.ToInt32(Prog_Item_Loupe_Flag));


		//メモ帳情報保存
		PlayerPrefs.SetInt("Prog_Item_Memo_Flag", Convert.ToInt32(Prog_Item_Memo_Flag));
		PlayerPrefs.SetInt("Prog_Item_MemoFill_Flag", Convert.ToInt32(Prog_Item_MemoFill_Flag));

		
		//******************************1box情報*********************************
		//ダイアル数保存
		PlayerPrefs.SetInt("Prog_Gimmic_Badge1_Flag", Convert.ToInt32(Prog_Gimmic_Badge1_Flag));
		// Dial values are stored as the raw ints held in the array, one key per dial, next to the
		// flag saying whether this box is solved.
		PlayerPrefs.SetInt("Badge1Btn[0]", Badge1Btn[0]);
		PlayerPrefs.SetInt("Badge1Btn[1]", Badge1Btn[1]);
		PlayerPrefs.SetInt("Badge1Btn[2]", Badge1Btn[2]);
		PlayerPrefs.SetInt("Badge1Btn[3]", Badge1Btn[3]);
		PlayerPrefs.SetInt("Badge1Btn[4]", Badge1Btn[4]);
		
		//***********************************2box情報****************************
		//ボタン押した回数保存
		PlayerPrefs.SetInt("Prog_Gimmic_Badge2_Flag", Convert.ToInt32(Prog_Gimmic_Badge2_Flag));
		// The four press counts are stored as they stand, so a sequence left half entered is kept
		// as well.
		PlayerPrefs.SetInt("Badge2Btn[0]", Badge2Btn[0]);
		PlayerPrefs.SetInt("Badge2Btn[1]", Badge2Btn[1]);
		PlayerPrefs.SetInt("Badge2Btn[2]", Badge2Btn[2]);
		PlayerPrefs.SetInt("Badge2Btn[3]", Badge2Btn[3]);

		//******************************3引き出し情報********************************
		//開いてますフラグ
		//３つ目があけてはい、だけなので
		PlayerPrefs.SetInt("Prog_Gimmic_Badge3_Flag", Convert.ToInt32(Prog_Gimmic_Badge3_Flag));


		//****************************************4机********************************
		//押していいフラグ
		//チェックなしのシンプルボタンになっている
		PlayerPrefs.SetInt("Prog_Gimmic_Badge4_Flag", Convert.ToInt32(Prog_Gimmic_Badge4_Flag));
		
		
		//**********************************5本棚情報***********************
		//5ダイアル数情報保存
		PlayerPrefs.SetInt("Prog_Gimmic_Badge5_Flag", Convert.ToInt32(Prog_Gimmic_Badge5_Flag));
		// Three dial values. Like the other int arrays here, they are 0 unless set, because C#
		// zero-fills new int arrays.
		PlayerPrefs.SetInt("Badge5Btn[0]", Badge5Btn[0]);
		PlayerPrefs.SetInt("Badge5Btn[1]", Badge5Btn[1]);
		PlayerPrefs.SetInt("Badge5Btn[2]", Badge5Btn[2]);

		
		//*********************************6引き戸式冷蔵庫***********************

		//6_超寒がり仕様アイスボックスダイアル数の値
		PlayerPrefs.SetInt("Prog_Gimmic_Badge6_Flag", Convert.ToInt32(Prog_Gimmic_Badge6_Flag));
		// Four dial values, written in index order under their own keys.
		PlayerPrefs.SetInt("Badge6Btn[0]", Badge6Btn[0]);
		PlayerPrefs.SetInt("Badge6Btn[1]", Badge6Btn[1]);
		PlayerPrefs.SetInt("Badge6Btn[2]", Badge6Btn[2]);
		PlayerPrefs.SetInt("Badge6Btn[3]", Badge6Btn[3]);
		

		//********************************絵画情報***********************************
		//額縁ダイアルに表示されている数の記録
		PlayerPrefs.SetInt("Prog_Gimmic_Badge7_Flag", Convert.ToInt32(Prog_Gimmic_Badge7_Flag));
		// Four dial values for this puzzle, stored next to its solved flag.
		PlayerPrefs.SetInt("Badge7Btn[0]", Badge7Btn[0]);
		PlayerPrefs.SetInt("Badge7Btn[1]", Badge7Btn[1]);
		PlayerPrefs.SetInt("Badge7Btn[2]", Badge7Btn[2]);
		PlayerPrefs.SetInt("Badge7Btn[3]", Badge7Btn[3]);


		//取得フラグ管理
		PlayerPrefs.SetInt("Prog_Gimmic_Badge8_Flag", Convert.ToInt32(Prog_Gimmic_Badge8_Flag));
		
		
		//バッジ取得順番情報
		PlayerPrefs.SetInt("Prog_Gimmic_BadgeGetOrder_Flag", Prog_Gimmic_BadgeGetOrder_Flag);
		
		//バッジ取得格納配列情報
		PlayerPrefs.SetInt("Prog_Gimmic_BadgeGet_Flag[0]", Prog_Gimmic_BadgeGet_Flag[0]);
		// This array starts at -1 in all eight slots. Any slot that has not been filled is saved
		// as -1, not 0.
		PlayerPrefs.SetInt("Prog_Gimmic_BadgeGet_Flag[1]", Prog_Gimmic_BadgeGet_Flag[1]);
		PlayerPrefs.SetInt("Prog_Gimmic_BadgeGet_Flag[2]", Prog_Gimmic_BadgeGet_Flag[2]);
		PlayerPrefs.SetInt("Prog_Gimmic_BadgeGet_Flag[3]", Prog_Gimmic_BadgeGet_Flag[3]);
		PlayerPrefs.SetInt("Prog_Gimmic_BadgeGet_Flag[4]", Prog_Gimmic_BadgeGet_Flag[4]);
		PlayerPrefs.SetInt("Prog_Gimmic_BadgeGet_Flag[5]", Prog_Gimmic_BadgeGet_Flag[5]);
		PlayerPrefs.SetInt("Prog_Gimmic_BadgeGet_Flag[6]", Prog_Gimmic_BadgeGet_Flag[6]);
		PlayerPrefs.SetInt("Prog_Gimmic_BadgeGet_Flag[7]", Prog_Gimmic_BadgeGet_Flag[7]);
		
		//バッジ解答情報
		PlayerPrefs.SetInt("Prog_Gimmic_BadgeCorrect_Flag", Convert.ToInt32(Prog_Gimmic_BadgeCorrect_Flag));
		
		//ドア1都開けているかフラグ
		PlayerPrefs.SetInt("Prog_Gimmic_DoorOpen1_Flag", Convert.ToInt32(Prog_Gimmic_DoorOpen1_Flag));
		
		//bage3バッジを集め終了し、ドア1の情報を更新した
		PlayerPrefs.SetInt("Prog_Gimmic_BadgeInput_Flag", Convert.ToInt32(Prog_Gimmic_BadgeInput_Flag));
		
		
		
		//*****************************32額縁情報****************************
//ダイアルナンバー情報記録
		PlayerPrefs.SetInt("Prog_Gimmic_PaintingBtn_Flag", Convert.ToInt32(Prog_Gimmic_PaintingBtn_Flag));
		// PaintingBtn also starts at -1 in every slot, while ExitPadBtn below starts at 0. A
		// loaded default has to match the initial value of its array.
		PlayerPrefs.SetInt("PaintingBtn[0]", PaintingBtn[0]);
		PlayerPrefs.SetInt("PaintingBtn[1]", PaintingBtn[1]);
		PlayerPrefs.SetInt("PaintingBtn[2]", PaintingBtn[2]);
		PlayerPrefs.SetInt("PaintingBtn[3]", PaintingBtn[3]);

		
		//****************************出口操作,押した番号を記録することで
		//続きからも補足出来るように	
		PlayerPrefs.SetInt("Prog_Gimmic_ExitPad_Flag", Convert.ToInt32(Prog_Gimmic_ExitPad_Flag));
		// The four entered pad values are saved one key each, next to the flag for the pad.
		PlayerPrefs.SetInt("ExitPadBtn[0]", ExitPadBtn[0]);
		PlayerPrefs.SetInt("ExitPadBtn[1]", ExitPadBtn[1]);
		PlayerPrefs.SetInt("ExitPadBtn[2]", ExitPadBtn[2]);
		PlayerPrefs.SetInt("ExitPadBtn[3]", ExitPadBtn[3]);
		
		// The last flag write and the log share one line. The log runs only after every SetInt
		// above has been called.
		PlayerPrefs.SetInt("Prog_Gimmic_DoorOpen2_Flag", Convert.ToInt32(Prog_Gimmic_DoorOpen2_Flag));			Debug.Log("★データセーブ完了");


	}


	// Use this for initialization
	void Awake () {
		//AdMobManager追加
		if (GameObject.Find("AdMobManager(Clone)") == null)
		{
			// The guard looks for the name Unity gives an instantiated copy, which is the prefab
			// name plus "(Clone)". A second manager is therefore not created while one already
			// exists. Because this runs in Awake, the manager is present before any Start.
			Vector3 pos = new Vector3(0, 0, 0);
			
			// Resources.Load returns null if no prefab is at Prefabs/AdMobManager, and Instantiate
			// then throws.
			GameObject AdMobM = (GameObject)Resources.Load("Prefabs/AdMobManager");
			Instantiate(AdMobM,pos, Quaternion.identity);
		}
	}

	void Start () {
		UIObj = GameObject.Find("UI");
		// GameObject.Find returns an active object with that name, or null, so UI and Opening must
		// be active when Start runs.
		OPObj = GameObject.Find("Opening");

		//背景をVIEW_MAX+1枚作る
		for (int i = 0; i <= VIEW_MAX; i++) {
			// The path is built by appending the index, so Prefabs/View0 through Prefabs/View52
			// must all exist. If one is missing, Resources.Load returns null and Instantiate
			// throws.
			Views[i] = (GameObject)Instantiate(Resources.Load("Prefabs/View" + i), new Vector3(0, 0, 0), Quaternion.identity);
		}
		//アイテム画像
		for (int i = 0; i <= ITEM_MAX; i++) {
			// A slot whose itemget object is inactive or missing gets null here.
			ItemGets[i] = GameObject.Find("itemget" + i);
		}

		//索引オブジェクト、非表示にする前に探す
		Obj_1_base1_2_MemoNot = GameObject.Find("1_base1_2_MemoNot");
		// These lookups run after the views are instantiated and before the loop below deactivates
		// them, because GameObject.Find only sees active objects. Moving them after that loop
		// would leave every reference inside a view null.
		Obj_1_base1_2_SharpenerNot = GameObject.Find("1_base1_2_SharpenerNot");
		Obj_2_base2_2_MemoNot = GameObject.Find("2_base2_2_MemoNot");
		Obj_3_base3_2_PencilNot = GameObject.Find("3_base3_2_PencilNot");
		Obj_4_base4_2_MemoNot = GameObject.Find("4_base4_2_MemoNot");
		Obj_4_base4_2_SharpenerNot = GameObject.Find("4_base4_2_SharpenerNot");
		Obj_9_zoom3_2 = GameObject.Find("9_zoom3_2");
		Obj_9_zoom3_3 = GameObject.Find("9_zoom3_3");
		Obj_10_zoom4_2 = GameObject.Find("10_zoom4_2");
		Obj_10_zoom4_3 = GameObject.Find("10_zoom4_3");
		Obj_16_zoom10_2_MemoNot = GameObject.Find("16_zoom10_2_MemoNot");
		Obj_16_zoom10_2_SharpenerNot = GameObject.Find("16_zoom10_2_SharpenerNot");
		Obj_30_zoom24_2_LoupeNot = GameObject.Find("30_zoom24_2_LoupeNot");
		Obj_30_zoom24_3 = GameObject.Find("30_zoom24_3");
		Obj_31_zoom25_2_LoupeNot = GameObject.Find("31_zoom25_2_LoupeNot");
		Obj_32_zoom26_2_PencilNot = GameObject.Find("32_zoom26_2_PencilNot");
		Obj_32_zoom26_2_BadgeClear = GameObject.Find("32_zoom26_2_BadgeClear");
		Obj_34_zoom28_2 = GameObject.Find("34_zoom28_2");
		Obj_35_zoom29_2 = GameObject.Find("35_zoom29_2");
		Obj_36_zoom30_2 = GameObject.Find("36_zoom30_2");
		Obj_37_zoom31_2 = GameObject.Find("37_zoom31_2");
		Obj_40_zoom34_2 = GameObject.Find("40_zoom34_2");
		Obj_42_zoom36_2 = GameObject.Find("42_zoom36_2");
		Obj_42_zoom36_3 = GameObject.Find("42_zoom36_3");
		Obj_42_zoom36_4 = GameObject.Find("42_zoom36_4");
		Obj_52_zoom46_2 = GameObject.Find("52_zoom46_2");
		Obj_52_zoom46_3 = GameObject.Find("52_zoom46_3");
		Obj_BadgeNot1 = GameObject.Find("BadgeNot1");
		Obj_BadgeNot2 = GameObject.Find("BadgeNot2");
		Obj_BadgeNot3 = GameObject.Find("BadgeNot3");
		Obj_BadgeNot4 = GameObject.Find("BadgeNot4");
		Obj_BadgeNot5 = GameObject.Find("BadgeNot5");
		Obj_BadgeNot6 = GameObject.Find("BadgeNot6");
		Obj_BadgeNot7 = GameObject.Find("BadgeNot7");
		Obj_BadgeNot8 = GameObject.Find("BadgeNot8");
		Obj_6_zoom0_tri1 = GameObject.Find("6_zoom0_tri1");
		Obj_6_zoom0_tri2 = GameObject.Find("6_zoom0_tri2");
		Obj_6_zoom0_tri3 = GameObject.Find("6_zoom0_tri3");
		Obj_6_zoom0_tri4 = GameObject.Find("6_zoom0_tri4");
		Obj_6_zoom0_tri5 = GameObject.Find("6_zoom0_tri5");
		Obj_6_zoom0_squ1 = GameObject.Find("6_zoom0_squ1");
		Obj_6_zoom0_squ2 = GameObject.Find("6_zoom0_squ2");
		Obj_6_zoom0_squ3 = GameObject.Find("6_zoom0_squ3");
		Obj_6_zoom0_squ4 = GameObject.Find("6_zoom0_squ4");
		Obj_6_zoom0_squ5 = GameObject.Find("6_zoom0_squ5");
		Obj_6_zoom0_pen1 = GameObject.Find("6_zoom0_pen1");
		Obj_6_zoom0_pen2 = GameObject.Find("6_zoom0_pen2");
		Obj_6_zoom0_pen3 = GameObject.Find("6_zoom0_pen3");
		Obj_6_zoom0_pen4 = GameObject.Find("6_zoom0_pen4");
		Obj_6_zoom0_pen5 = GameObject.Find("6_zoom0_pen5");
		Obj_6_zoom0_hex1 = GameObject.Find("6_zoom0_hex1");
		Obj_6_zoom0_hex2 = GameObject.Find("6_zoom0_hex2");
		Obj_6_zoom0_hex3 = GameObject.Find("6_zoom0_hex3");
		Obj_6_zoom0_hex4 = GameObject.Find("6_zoom0_hex4");
		Obj_6_zoom0_hex5 = GameObject.Find("6_zoom0_hex5");
		Obj_8_Btn0 = GameObject.Find("8_Btn0");
		Obj_8_Btn1 = GameObject.Find("8_Btn1");
		Obj_8_Btn2 = GameObject.Find("8_Btn2");
		// The eight badge placeholders, Badge0 to Badge7, are found by their exact scene names. A
		// renamed object leaves its field null.
		Obj_33_zoom27_2_Badge0 = GameObject.Find("33_zoom27_2_Badge0");
		Obj_33_zoom27_2_Badge1 = GameObject.Find("33_zoom27_2_Badge1");
		Obj_33_zoom27_2_Badge2 = GameObject.Find("33_zoom27_2_Badge2");
		Obj_33_zoom27_2_Badge3 = GameObject.Find("33_zoom27_2_Badge3");
		Obj_33_zoom27_2_Badge4 = GameObject.Find("33_zoom27_2_Badge4");
		Obj_33_zoom27_2_Badge5 = GameObject.Find("33_zoom27_2_Badge5");
		Obj_33_zoom27_2_Badge6 = GameObject.Find("33_zoom27_2_Badge6");
		Obj_33_zoom27_2_Badge7 = GameObject.Find("33_zoom27_2_Badge7");
		Obj_9_Btn = GameObject.Find("9_Btn");
		Obj_10_Btn = GameObject.Find("10_Btn");
		Obj_11_Btn = GameObject.Find("11_Btn");
		Obj_12_Btn = GameObject.Find("12_Btn");
		Obj_13_Btn = GameObject.Find("13_Btn");
		Obj_17_Btn = GameObject.Find("17_Btn");
		Obj_18_Btn = GameObject.Find("18_Btn");
		Obj_19_Btn = GameObject.Find("19_Btn");
		Obj_20_Btn = GameObject.Find("20_Btn");
		Obj_21_Btn = GameObject.Find("21_Btn");
		Obj_22_Btn = GameObject.Find("22_Btn");
		Obj_24_Btn = GameObject.Find("24_Btn");
		Obj_25_Btn = GameObject.Find("25_Btn");
		Obj_26_Btn = GameObject.Find("26_Btn");
		Obj_27_Btn = GameObject.Find("27_Btn");
		Obj_28_Btn = GameObject.Find("28_Btn");
		Obj_29_Btn = GameObject.Find("29_Btn");
		Obj_44_Btn = GameObject.Find("44_Btn");
		Obj_45_Btn = GameObject.Find("45_Btn");
		Obj_46_Btn = GameObject.Find("46_Btn");
		Obj_47_Btn = GameObject.Find("47_Btn");
		Obj_48_Btn = GameObject.Find("48_Btn");
		Obj_49_Btn = GameObject.Find("49_Btn");
		Obj_50_Btn = GameObject.Find("50_Btn");
		Obj_51_Btn = GameObject.Find("51_Btn");
		Obj_52_Btn = GameObject.Find("52_Btn");
		// The number objects for each dial are grouped by view number, for example 7, 15, 33, 38,
		// 41 and 42, and indexed from 0.
		Obj_7_Number_0 = GameObject.Find("7_Number_0");
		Obj_7_Number_1 = GameObject.Find("7_Number_1");
		Obj_7_Number_2 = GameObject.Find("7_Number_2");
		Obj_15_Number_0 = GameObject.Find("15_Number_0");
		Obj_15_Number_1 = GameObject.Find("15_Number_1");
		Obj_15_Number_2 = GameObject.Find("15_Number_2");
		Obj_15_Number_3 = GameObject.Find("15_Number_3");
		Obj_33_Number_0 = GameObject.Find("33_Number_0");
		Obj_33_Number_1 = GameObject.Find("33_Number_1");
		Obj_33_Number_2 = GameObject.Find("33_Number_2");
		Obj_33_Number_3 = GameObject.Find("33_Number_3");
		Obj_33_Number_4 = GameObject.Find("33_Number_4");
		Obj_33_Number_5 = GameObject.Find("33_Number_5");
		Obj_33_Number_6 = GameObject.Find("33_Number_6");
		Obj_33_Number_7 = GameObject.Find("33_Number_7");
		Obj_38_Number_0 = GameObject.Find("38_Number_0");
		Obj_38_Number_1 = GameObject.Find("38_Number_1");
		Obj_38_Number_2 = GameObject.Find("38_Number_2");
		Obj_38_Number_3 = GameObject.Find("38_Number_3");
		Obj_40_zoom34_Exit = GameObject.Find("40_zoom34_Exit");
		Obj_41_Number_0 = GameObject.Find("41_Number_0");
		Obj_41_Number_1 = GameObject.Find("41_Number_1");
		Obj_41_Number_2 = GameObject.Find("41_Number_2");
		Obj_41_Number_3 = GameObject.Find("41_Number_3");
		Obj_41_Number_4 = GameObject.Find("41_Number_4");
		Obj_42_Number_4_0 = GameObject.Find("42_Number_4_0");
		Obj_42_Number_4_1 = GameObject.Find("42_Number_4_1");
		Obj_42_Number_4_2 = GameObject.Find("42_Number_4_2");
		Obj_42_Number_4_3 = GameObject.Find("42_Number_4_3");

		//初回もロードする（未保存のキーは初期値になる）
		DateLoad();
		// The public DateLoad_Flag is raised only after DateLoad returns. Other code reading it
		// sees true only once the saved values are in place.
		DateLoad_Flag = true;

		//オープニングをタップするまで背景は隠す
		for (int i = 0; i <= VIEW_MAX; i++) {
			// Every view starts hidden. A view becomes visible only through Change_ViewSpot, which
			// also sets ViewSpot.
			Views[i].SetActive(false);
		}
	}

	//今の背景を隠す
	private void Change_ViewSpotInit () {
		// Hides the view at ViewSpot and leaves ViewSpot unchanged. Change_ViewSpot hides nothing,
		// so a move is Change_ViewSpotInit followed by Change_ViewSpot(n). Skipping the first call
		// leaves two views active at once.
		Views[ViewSpot].SetActive(false);
	}

	//背景nを表示し、現在地にする
	private void Change_ViewSpot (int n) {
		// n must be from 0 to VIEW_MAX. Any other value throws IndexOutOfRangeException before
		// ViewSpot is updated.
		Views[n].SetActive(true);
		ViewSpot = n;
	}

	//ViewReturn2があればそこへ（一段深い背景から）、無ければViewReturnへ戻る
	private void ReturnView () {
		// Neither branch hides the current view, so callers call Change_ViewSpotInit first. When
		// both targets are -1, the else branch indexes Views[-1] and throws.
		if (ViewReturn2 != -1) {
			int n = ViewReturn2;
			// The field is cleared before the jump, so the next call falls through to ViewReturn.
			// With ViewReturn2=25 and ViewReturn=29, this call shows 25 and the next one shows 29.
			ViewReturn2 = -1;
			Change_ViewSpot(n);
		} else {
			Change_ViewSpot(ViewReturn);
		}
	}

	//アイテムnを持つ。アイコンはUpdateで表示される
	private void Dis_ItemGet (int n) {
		// Sets slot n to 1, the value Dis_ItemSelect tests for ownership. An n outside 0 to
		// ITEM_MAX throws.
		ItemGet_Flag[n] = 1;
		SoundManager.Instance.PlaySE(SE_ITEMGET);
	}

	//持っているアイテムを1回で選択、選択中にもう1回で拡大
	private void Dis_ItemSelect (int n) {
		// Only the upper bound is checked. An n above ITEM_MAX, or a slot not yet owned, only
		// plays the click sound, while a negative n throws on the array read.
		if (n > ITEM_MAX || ItemGet_Flag[n] != 1) {
			SoundManager.Instance.PlaySE(SE_CLICK);
			return;
		}
		// The first tap on an owned slot selects it, and a second tap on the same slot enlarges
		// it. Example: tap 2 sets ItemSelect_Flag=2. Tapping 2 again opens the window with
		// ItemSelectBig_Flag=2. Tapping 3 then only selects 3 and leaves 2 enlarged. One more tap
		// on 3 closes 2 and enlarges 3.
		if (ItemSelect_Flag == n) {
			if (ItemSelectBig_Flag != -1) {
				Dis_ItemWindow_Close(ItemSelectBig_Flag);
				// Dis_ItemWindow_Close resets ItemSelect_Flag to -1, so it is set back to n here,
				// keeping the slot selected while it is enlarged again.
				ItemSelect_Flag = n;
			}
			Dis_ItemWindowRun(n);
		} else {
			ItemSelect_Flag = n;
			SoundManager.Instance.PlaySE(SE_ITEMSELECT);
		}
	}

	//アイテムウィンドウで拡大表示
	private void Dis_ItemWindowRun (int n) {
		// Enlarges the icon by moving it to x=0, y=0 with its z kept, so its depth order does not
		// change, and scaling it by 4. A scale of 1,1,1 becomes 4,4,4.
		ItemWindow_Flag = true;
		ItemSelectBig_Flag = n;
		Odd_ItemGets_Pos = ItemGets[n].transform.position;
		Odd_ItemGets_Scale = ItemGets[n].transform.localScale;
		ItemGets[n].transform.position = new Vector3(0, 0, Odd_ItemGets_Pos.z);
		ItemGets[n].transform.localScale = Odd_ItemGets_Scale * 4;
		if (ItemSelectBigSENot_Flag) {
			ItemSelectBigSENot_Flag = false;
		} else {
			SoundManager.Instance.PlaySE(SE_ITEMSELECT);
		}
	}

	//拡大を戻し、選択も外す
	private void Dis_ItemWindow_Close (int n) {
		// Restores the position and scale saved by the last Dis_ItemWindowRun, so n needs to be
		// the slot that call enlarged.
		ItemGets[n].transform.position = Odd_ItemGets_Pos;
		ItemGets[n].transform.localScale = Odd_ItemGets_Scale;
		ItemWindow_Flag = false;
		ItemSelectBig_Flag = -1;
		ItemSelect_Flag = -1;
	}

	//アプリから離れてNotInputAd_On秒経って戻ったら動画広告、AdWaitTime秒入力を待つ
	private void NotInputAd () {
		// Both conditions must hold: NotInputAd_TimeInputFlag turns the check on, and at least
		// NotInputAd_On seconds of real time have passed. Example: with OnTime 100 and now 161,
		// the gap is 61 >= 60, so the ad plays and OnTime becomes 161, keeping the next ad at
		// least 60 seconds away. realtimeSinceStartup ignores Time.timeScale, so this clock keeps
		// running while the game is paused.
		if (NotInputAd_TimeInputFlag && Time.realtimeSinceStartup - NotInputAd_OnTime >= NotInputAd_On) {
			NotInputAd_OnTime = Time.realtimeSinceStartup;
			PlayAdMovie();
			// GameWait runs as a coroutine with AdWaitTime, 5 seconds. NotInputAd returns at once,
			// and the wait runs over later frames.
			StartCoroutine(GameWait(AdWaitTime));
		}
	}

	//ドラッグ
	void OnSwipe (object sender, CustomInputEventArgs e) {
	}

	//フリック中はタップにしない
	void OnFlickStart (object sender, FlickEventArgs e) {
		// Stays true from the start of a flick until OnFlickComplete clears it. Code reading it
		// can tell a flick in progress from a plain tap.
		FlickFlag = true;
	}

	void OnFlickComplete (object sender, FlickEventArgs e) {
		// Clearing the flag here means the next touch counts as a tap again. If the complete event
		// is never raised, the flag stays true.
		FlickFlag = false;
	}

}
