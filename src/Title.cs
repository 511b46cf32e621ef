/*
 * Drives the title screen: Awake finds the UI objects and, while the launch counter is still zero,
 * registers i-mobile banner and full-screen units per platform, then spawns an AdMobManager prefab
 * if no clone exists. Start copies the ad wait time from StartOptions, raises the launch counter
 * and starts NowLoading, which after a delay may show a one-off interstitial and then sets
 * NowLoading_EndFlag. The tap handlers NewGame, LoadGame, OtherApp and CaldatixLogo do nothing
 * until that flag is set. Update fades out select highlights two seconds after they are lit and
 * letterboxes the camera to a 640x960 aspect, while OnApplicationPause may show an interstitial on
 * resume. Most events bump an AnalyticsManager counter before sending its new value through
 * Analytics.CustomEvent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

public class Title : MonoBehaviour
{
    /// <summary>
    /// Not assigned in this class but read every frame by Update, so it must be set from outside
    /// before the first Update.
    /// </summary>
    public Camera cam;

    /// <summary>
    /// Stays false until the end of the first OnApplicationPause call, so that first call never
    /// shows a resume ad whatever its pauseStatus.
    /// </summary>
    private bool Interstitial_firstNotFlag;
    /// <summary>
    /// Copied from StartOptions.AdWaitTime_Base in Start and compared with
    /// Time.realtimeSinceStartup to choose between a video ad and an interstitial.
    /// </summary>
    private float AdWaitTime;
    /// <summary>
    /// Set with OtherSelect_OffTime by OtherApp; Update hides select_Other once two real-time
    /// seconds have passed since that time, then clears both.
    /// </summary>
    public bool OtherSelect_OffFlag;
    public float OtherSelect_OffTime;
    /// <summary>
    /// Same two-second hiding rule as the OtherSelect pair, applied by Update to select_Share.
    /// </summary>
    public bool ShareSelect_OffFlag;
    public float ShareSelect_OffTime;

    /// <summary>
    /// Set only when NowLoading finishes; OtherApp and CaldatixLogo ignore taps until then.
    /// </summary>
    public bool NowLoading_EndFlag;
    /// <summary>
    /// Becomes true when the startup roll in NowLoading hits, or in Start when over 30 seconds have
    /// passed since launch; while it is true, NowLoading skips the roll.
    /// </summary>
    public bool FirstAd_Flag;

    /// <summary>
    /// Holds the StartOptions component that supplies every ad ID, URL and the base wait time used
    /// here.
    /// </summary>
    GameObject UIObj;
    /// <summary>
    /// Its renderer is turned off for non-Japanese system languages, and the whole object is
    /// deactivated when NowLoading ends.
    /// </summary>
    GameObject Obj_PlayingCaution;

    //縦長モバイルの標準解像度
    float cam_width = 640f;
    float cam_height = 960f;
    //640x960が与えられた時に、
    //3.2(1280x1920ならx4)ユニット表示させる。
    float pixelPerUnit = 100f;

    /// <summary>
    /// Seconds NowLoading waits before hiding the loading screen and enabling taps.
    /// </summary>
    private float NowLoading_Time = 10f;

    /// <summary>
    /// Started once from Start; it is the only place NowLoading_EndFlag becomes true.
    /// </summary>
    IEnumerator NowLoading()
    {
        // WaitForSeconds runs on scaled game time, so a changed Time.timeScale stretches or
        // shortens this delay.
        yield return new WaitForSeconds(NowLoading_Time);

	//初回の時
        if (!FirstAd_Flag)
        {
            // Range with int arguments excludes the upper bound, giving 0 to 99; only 1 shows the
            // ad, a 1 in 100 chance.
            int rand = UnityEngine.Random.Range(0, 100);
            Debug.Log("Rand:"+rand);

	    //確率
            if (rand == 1 )
            {
		//Android
                if (Application.platform == RuntimePlatform.Android)
                {
                    // Finds the AdMobManager by its instantiated name, which matches the clone
                    // that Awake spawns when none exists yet.
                    GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                    // The counter is raised before the event is built, so the event carries the
                    // new value.
                    SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd++;
                    Analytics.CustomEvent("Title", new Dictionary<string, object>
                    {
                        { "AnTitle_InitAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd },
                    });
                }
		//iOS
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                    SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd++;
                    Analytics.CustomEvent("Title", new Dictionary<string, object>
                    {
                        { "AnTitle_InitAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd },
                    });
                }
                else
                {
                    // Platforms other than Android and iOS only log where the ad would appear.
                    Debug.Log("初回2 インタースティシャル広告実行タイミング");
                }
                // Set only on a hit, so a miss leaves the flag false.
                FirstAd_Flag = true;
            }

        }

        // GameObject.Find only returns active objects, so the NowLoading object must still be
        // active when the wait ends.
        GameObject.Find("NowLoading").SetActive(false);
        Obj_PlayingCaution.SetActive(false);

        // Opens the gate checked by the tap handlers below.
        NowLoading_EndFlag = true;
    }

    // Use this for initialization
    void Awake()
    {
        // Looked up in Awake so that Start and every handler can use it.
        UIObj = GameObject.Find("UI");
        Obj_PlayingCaution = GameObject.Find("PlayingCaution");
        if (Application.systemLanguage.ToString() == "Japanese")
        {
        }
        else
        {
            // Only the renderer is disabled here; NowLoading later deactivates the object for
            // every language.
            Obj_PlayingCaution.GetComponent<Renderer>().enabled = false;
        }

        //初回起動時のみ
        if (SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init == 0)
        {
            //AndroidApp
            if (Application.platform == RuntimePlatform.Android)
            {
                // Reached only while AnTitle_Init is still 0, that is before any Start of this
                // class has raised it, so the i-mobile units are set up on the first launch only.
                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_iMobileBanner++;
                Analytics.CustomEvent("Title", new Dictionary<string, object>
                {
                    { "AnTitle_iMobileBanner", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_iMobileBanner},
                });
                // Register by pid, mid and sid, then start and show by sid alone; the sid links
                // the three calls.
                IMobileSdkAdsUnityPlugin.registerInline(UIObj.GetComponent<StartOptions>().A_IMOBILE_BANNER_PID, UIObj.GetComponent<StartOptions>().A_IMOBILE_BANNER_MID, UIObj.GetComponent<StartOptions>().A_IMOBILE_BANNER_SID);
                IMobileSdkAdsUnityPlugin.start(UIObj.GetComponent<StartOptions>().A_IMOBILE_BANNER_SID);
                IMobileSdkAdsUnityPlugin.show(UIObj.GetComponent<StartOptions>().A_IMOBILE_BANNER_SID, IMobileSdkAdsUnityPlugin.AdType.Banner, IMobileSdkAdsUnityPlugin.AdAlignPosition.Center, IMobileSdkAdsUnityPlugin.AdValignPosition.Top);
                Debug.Log("i-Mobileバナー");

                // The full-screen unit is registered, this GameObject's name is passed to
                // addObserver, and the unit is started, but nothing in this class shows it.
                IMobileSdkAdsUnityPlugin.registerFullScreen(UIObj.GetComponent<StartOptions>().A_IMOBILE_INTERSTITIAL_PID, UIObj.GetComponent<StartOptions>().A_IMOBILE_INTERSTITIAL_MID, UIObj.GetComponent<StartOptions>().A_IMOBILE_INTERSTITIAL_SID);
                IMobileSdkAdsUnityPlugin.addObserver(this.gameObject.name);
                IMobileSdkAdsUnityPlugin.start(UIObj.GetComponent<StartOptions>().A_IMOBILE_INTERSTITIAL_SID);
            }
            //iOSApp
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_iMobileBanner++;
                Analytics.CustomEvent("Title", new Dictionary<string, object>
                {
                    { "AnTitle_iMobileBanner", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_iMobileBanner},
                });
                //iPad
                if (SystemInfo.deviceModel.Contains("iPad"))
                {
                    // iPads get their own IDs, the Board ad type, and no full-screen unit.
                    IMobileSdkAdsUnityPlugin.registerInline(UIObj.GetComponent<StartOptions>().i_IPAD_BANNER_PID, UIObj.GetComponent<StartOptions>().i_IPAD_BANNER_MID, UIObj.GetComponent<StartOptions>().i_IPAD_BANNER_SID);//pid,mid,sid
                    IMobileSdkAdsUnityPlugin.start(UIObj.GetComponent<StartOptions>().i_IPAD_BANNER_SID);
                    IMobileSdkAdsUnityPlugin.show(UIObj.GetComponent<StartOptions>().i_IPAD_BANNER_SID, IMobileSdkAdsUnityPlugin.AdType.Board, IMobileSdkAdsUnityPlugin.AdAlignPosition.Center, IMobileSdkAdsUnityPlugin.AdValignPosition.Top);
                }
                else
                {
                    IMobileSdkAdsUnityPlugin.registerInline(UIObj.GetComponent<StartOptions>().i_IMOBILE_BANNER_PID, UIObj.GetComponent<StartOptions>().i_IMOBILE_BANNER_MID, UIObj.GetComponent<StartOptions>().i_IMOBILE_BANNER_SID);//pid,mid,sid
                    IMobileSdkAdsUnityPlugin.start(UIObj.GetComponent<StartOptions>().i_IMOBILE_BANNER_SID);
                    IMobileSdkAdsUnityPlugin.show(UIObj.GetComponent<StartOptions>().i_IMOBILE_BANNER_SID, IMobileSdkAdsUnityPlugin.AdType.Banner, IMobileSdkAdsUnityPlugin.AdAlignPosition.Center, IMobileSdkAdsUnityPlugin.AdValignPosition.Top);
                    Debug.Log("i-Mobileバナー");

                    //iPhone
                    if (!SystemInfo.deviceModel.Contains("iPad"))
                    {
                        // Inside this else branch deviceModel never contains iPad, so every
                        // non-iPad iOS device registers the full-screen unit.
                        IMobileSdkAdsUnityPlugin.registerFullScreen(UIObj.GetComponent<StartOptions>().i_IMOBILE_INTERSTITIAL_PID, UIObj.GetComponent<StartOptions>().i_IMOBILE_INTERSTITIAL_MID, UIObj.GetComponent<StartOptions>().i_IMOBILE_INTERSTITIAL_SID);//フルスクリーン用
                        IMobileSdkAdsUnityPlugin.addObserver(this.gameObject.name);
                        IMobileSdkAdsUnityPlugin.start(UIObj.GetComponent<StartOptions>().i_IMOBILE_INTERSTITIAL_SID);
                    }
                }
            }
            else
            {
                // Other platforms only log.
                Debug.Log("上部バナー広告実装");
            }
        }

        //AdMob
        if ( GameObject.Find("AdMobManager(Clone)") == null)
        {
            // Runs only when no object named AdMobManager(Clone) is active, so an existing
            // instance is reused instead of a second one being spawned.
            Vector3 Admob_pos = new Vector3(0, 0, 0);
            GameObject Admob_Obj = (GameObject)Resources.Load("Prefabs/AdMobManager");
            Instantiate(Admob_Obj, Admob_pos, Quaternion.identity);
        }
    }


    // Use this for initialization
    void Start()
    {
        // Start runs after every Awake, so UIObj is already set here.
        AdWaitTime = UIObj.GetComponent<StartOptions>().AdWaitTime_Base;
        Debug.Log("実行時間：" + Time.realtimeSinceStartup);

        //起動回数用
        if (SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init >= 1)
        {
            // Checked before the launch counter is raised below, so the first launch (counter 0)
            // never sets ReviewAskFlag and each later one does.
            UIObj.GetComponent<StartOptions>().ReviewAskFlag = true;
        }

        //強制初回広告
        if (Time.realtimeSinceStartup >= 30.0f)
        {
            // Over 30 real seconds since launch (for example, coming back to the title from the
            // game) marks the startup ad as done, so NowLoading skips its roll.
            FirstAd_Flag = true;
        }
        else
        {
        }

        //他アプリ用
        OtherSelect_OffFlag = false;
        // Clears any highlight timers left from a previous visit to this scene.
        OtherSelect_OffTime = 0.0f;
        ShareSelect_OffFlag = false;
        ShareSelect_OffTime = 0.0f;

        //起動回数ログ
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init++;
        // The counter is raised before the event so Awake on the next load sees a non-zero value.
        Analytics.CustomEvent("Title", new Dictionary<string, object>
        {
            { "AnTitle_Init", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init },
        });

        // All four selection highlights start hidden and are lit only by the matching tap.
        GameObject.Find("select_NewGame").GetComponent<Renderer>().enabled = false;
        GameObject.Find("select_LoadGame").GetComponent<Renderer>().enabled = false;
        GameObject.Find("select_Other").GetComponent<Renderer>().enabled = false;
        GameObject.Find("select_Share").GetComponent<Renderer>().enabled = false;

        //PortableCheck
        Analytics.CustomEvent("Portable", new Dictionary<string, object>
        {
            { SystemInfo.deviceName, 1},
        });

        // Started by its string name, so stopping it would need StopCoroutine with the same name.
        StartCoroutine("NowLoading");
    }

    //ホームボタン、バックボタンに行った時のレジューム広告
    void OnApplicationPause(bool pauseStatus)
    {
        // True when the app goes to the background, false when it returns.
        if (pauseStatus) // ゲーム中断
        {
            //バックランド行きログ
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackGo++;
            Analytics.CustomEvent("Title", new Dictionary<string, object>
            {
                { "AnTitle_BackGo", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackGo },
            });

            Debug.Log("バックグランドに移行したよ");
        }
        else // アプリに戻った
        {
            // Resume ads need at least one earlier OnApplicationPause call, because the flag is
            // set only at the end of this method.
            if ( Interstitial_firstNotFlag == true)
            {
                // Range(0, 2) returns 0 or 1, a 50 percent chance of a resume ad.
                int rand = UnityEngine.Random.Range(0, 2);
                Debug.Log("Rand:" + rand);
                if (rand == 1)
                {
                    Debug.Log("バックグランドから復帰したよ");

                    //時間制限
                    if (Time.realtimeSinceStartup >= AdWaitTime)
                    {
                        //レジュームログ
                        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrunAd++;
                        // The AnTitle_BackRetrunAd counter is sent only past AdWaitTime; the
                        // interstitial and AnTitle_BackRetrun below are the same in both branches.
                        Analytics.CustomEvent("Title", new Dictionary<string, object>
                        {
                            { "AnTitle_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrunAd },
                        });

                        //Android
                        if (Application.platform == RuntimePlatform.Android)
                        {
                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
                            Analytics.CustomEvent("Title", new Dictionary<string, object>
                            {
                                { "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun },
                            });
                        }
                        //iOS
                        else if (Application.platform == RuntimePlatform.IPhonePlayer)
                        {
                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
                            Analytics.CustomEvent("Title", new Dictionary<string, object>
                            {
                                { "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun },
                            });
                        }
                        else
                        {
                            Debug.Log("インタースティシャル広告実行タイミング");
                        }
                    }
                    else
                    {
                        //Android
                        if (Application.platform == RuntimePlatform.Android)
                        {

                            // Before AdWaitTime the same interstitial is shown but
                            // AnTitle_BackRetrunAd is not counted.
                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
                            Analytics.CustomEvent("Title", new Dictionary<string, object>
                            {
                                { "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun },
                            });
                        }
                        //iOS
                        else if (Application.platform == RuntimePlatform.IPhonePlayer)
                        {
                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
                            Analytics.CustomEvent("Title", new Dictionary<string, object>
                            {
                                { "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun },
                            });
                        }
                        else
                        {
                            Debug.Log("インタースティシャル広告実行タイミング");
                        }

                    }

                }
            }

            // Every resume hides the select_Other highlight, whether or not an ad ran.
            GameObject.Find("select_Other").GetComponent<Renderer>().enabled = false;
        }

        if (Interstitial_firstNotFlag == false)
        {
            // Set after the resume check, so the first call is always skipped, whether it is a
            // pause or a resume.
            Interstitial_firstNotFlag = true;
        }

    }

    //他アプリ案内
    public void OtherApp()
    {
        // Taps are ignored until NowLoading has finished.
        if (NowLoading_EndFlag)
        {
            Debug.Log("OtherApp");
            Debug.Log("AdWaitTime_Base:"+ UIObj.GetComponent<StartOptions>().AdWaitTime_Base);
            Debug.Log("AdWaitTime:" + AdWaitTime);
            Debug.Log("実行時間：" + Time.realtimeSinceStartup);

            // Writes to the Title component on the object named TitleManager, whose Update hides
            // select_Other two seconds after this time.
            GameObject.Find("TitleManager").GetComponent<Title>().OtherSelect_OffFlag = true;
            GameObject.Find("TitleManager").GetComponent<Title>().OtherSelect_OffTime = Time.realtimeSinceStartup;

            // With AdWaitTime 60, a tap at 45 s shows an interstitial and a tap at 90 s plays a
            // video ad.
            if (Time.realtimeSinceStartup >= AdWaitTime)
            {
                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Ads++;
                Analytics.CustomEvent("Title", new Dictionary<string, object>
                {
                    { "AnTitle_OtherApp_Ads", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Ads },
                });

                // SoundTitleManager is used when that object exists; otherwise SoundManager.
                if (GameObject.Find("SoundTitleManager") != null)
                {
                    SoundTitleManager.Instance.PlaySE(0);
                }
                else
                {
                    SoundManager.Instance.PlaySE(0);
                }
                GameObject.Find("select_Other").GetComponent<Renderer>().enabled = true;


                //指定した動画を再生します。
                PlayAdMovie();

                // AnTitle_UnityAds is counted even when PlayAdMovie plays nothing because CanPlay
                // returned false.
                Debug.Log("UnityAds実行タイミング");
                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds++;
                Analytics.CustomEvent("Title", new Dictionary<string, object>
                {
                    { "AnTitle_UnityAds", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds },
                });
            }
            else
            {
                // Before AdWaitTime only the page counter is sent and an interstitial is shown;
                // there is no click sound.
                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Page++;
                Analytics.CustomEvent("Title", new Dictionary<string, object>
                {
                    { "AnTitle_OtherApp_Page", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Page },
                });

                GameObject.Find("select_Other").GetComponent<Renderer>().enabled = true;

                //Android
                if (Application.platform == RuntimePlatform.Android)
                {

                    GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                }
                //iOS
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                }
                else
                {
                    Debug.Log("インタースティシャル広告実行タイミング");
                }
            }

        }
    }

    //はじめから：セーブを消してゲームへ
    public void NewGame()
    {
        if (NowLoading_EndFlag)
        {
            // Deletes every PlayerPrefs key, not only save data, before switching scenes.
            PlayerPrefs.DeleteAll();
            GameStart("select_NewGame");
        }
    }

    //つづきから：セーブのままゲームへ
    public void LoadGame()
    {
        if (NowLoading_EndFlag)
        {
            // Keeps PlayerPrefs, so GameMain loads the existing save.
            GameStart("select_LoadGame");
        }
    }

    //選んだボタンを光らせ、クリック音を鳴らしてゲームへ
    void GameStart(string select)
    {
        Debug.Log(select);
        // Find needs the named object to be active; Start only disabled its renderer, so it is
        // still found.
        GameObject.Find(select).GetComponent<Renderer>().enabled = true;
        if (GameObject.Find("SoundTitleManager") != null)
        {
            SoundTitleManager.Instance.PlaySE(0);
        }
        else
        {
            SoundManager.Instance.PlaySE(0);
        }
        // Replaces the current scene, so the highlight and sound are the last things done in this
        // scene.
        SceneManager.LoadScene("GameMain");
    }

    // Update is called once per frame
    void Update()
    {
        if (OtherSelect_OffFlag)
        {
            // With OffTime 12.0, the highlight is hidden on the first frame where real time
            // reaches 14.0.
            if (Time.realtimeSinceStartup >= OtherSelect_OffTime + 2.0f)
            {
                OtherSelect_OffFlag = false;
                OtherSelect_OffTime = 0.0f;
                GameObject.Find("select_Other").GetComponent<Renderer>().enabled = false;
            }

        }
        if (ShareSelect_OffFlag)
        {
            // Same rule for select_Share; only the Share pair is never raised within this class.
            if (Time.realtimeSinceStartup >= ShareSelect_OffTime + 2.0f)
            {
                ShareSelect_OffFlag = false;
                ShareSelect_OffTime = 0.0f;
                GameObject.Find("select_Share").GetComponent<Renderer>().enabled = false;
            }

        }

        //アスペクト比を計算
        float window_aspect = (float)Screen.height / Screen.width;
        // The target aspect is 960 / 640 = 1.5, and orthographicSize is 960 / 2 / 100 = 4.8 units
        // of half-height, recomputed each frame so screen changes are picked up.
        float target_aspect = cam_height / cam_width;

        //直交投影のカメラのサイズ
        cam.orthographicSize = cam_height / 2 / pixelPerUnit;

        //比で分岐
        if (target_aspect > window_aspect)
        {
            //横基準で結果的に縦余る
            float scaleheight = cam_height / Screen.height;
            // A 1536x2048 screen has aspect 1.333 < 1.5: scaleheight 960/2048 = 0.469, scalewidth
            // 640/720 = 0.889, giving side bars at x = 0.056.
            float scalewidth = cam_width / (Screen.width * scaleheight);
            cam.rect = new Rect((1.0f - scalewidth) / 2, 0.0f, scalewidth, 1.0f);
        }
        else
        {
            //縦基準で結果的に横余る
            float scalewidth = cam_width / Screen.width;
            // A 1080x1920 screen has aspect 1.778 ≥ 1.5: scalewidth 640/1080 = 0.593, scaleheight
            // 960/1138 = 0.844, giving bars top and bottom at y = 0.078.
            float scaleheight = cam_height / (Screen.height * scalewidth);
            cam.rect = new Rect(0.0f, (1.0f - scaleheight) / 2, 1.0f, scaleheight);
        }

    }


    /// <summary>
    /// Gated by NowLoading_EndFlag; counts the tap, then opens a URL from StartOptions chosen by
    /// platform and, on iOS, by system language.
    /// </summary>
    public void CaldatixLogo()
    {
        if (NowLoading_EndFlag)
        {
            Debug.Log("CaldatixLogo");
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_CaldatixLogo++;
            Analytics.CustomEvent("Title", new Dictionary<string, object>
            {
                { "AnTitle_CaldatixLogo", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_CaldatixLogo },
            });


            //Android
            if (Application.platform == RuntimePlatform.Android)
            {
                // No URL is opened when UIObj was not found, but the tap is still counted.
                if (UIObj != null)
                {
                    Application.OpenURL(UIObj.GetComponent<StartOptions>().Title_CaldatixLogo_AURL);
                }
            }
            //iOS
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (UIObj != null)
                {
                    // Japanese systems get the JP URL; every other language gets the US one.
                    if (Application.systemLanguage.ToString() == "Japanese")
                    {
                        Application.OpenURL(UIObj.GetComponent<StartOptions>().Title_CaldatixLogo_iURL_JP);

                    }
                    else
                    {
                        Application.OpenURL(UIObj.GetComponent<StartOptions>().Title_CaldatixLogo_iURL_US);

                    }
                }
            }
            else
            {
                // Other platforms stop here after the counter has been sent.
                return;
            }
        }
    }

    // <summary>
    // 実際に動画広告を再生します。
    // </summary>
    public void PlayAdMovie()
    {
        // MovieAdManagerが動画を再生できるか確認しています。
        if (SingletonMonoBehaviour<MovieAdManager>.Instance.CanPlay())
        {
            // 動画再生中は、動画再生が失敗しない限りOnFailedのActionが呼ばれます。
            // 動画再生が停止されない限りは、OnFinished(動画が最後まで再生完了)もしくは
            // OnSkipped(動画のスキップ)のどちらかのコールバックが一度呼ばれます。
            SingletonMonoBehaviour<MovieAdManager>.Instance.Play(OnFinished, OnFailed, OnSkipped);
        }
    }

    // 動画を最後まで再生完了したときに呼ばれます。
    void OnFinished()
    {
        // Passed to Play as the completion callback; counts a fully watched video.
        Debug.Log("UnityAds完了");
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnFinished++;
        Analytics.CustomEvent("Title", new Dictionary<string, object>
        {
            { "AnTitle_UnityAds_OnFinished", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnFinished },
        });
    }

    // 動画の再生に失敗したときに呼ばれます。
    void OnFailed()
    {
        // Passed to Play as the failure callback; counts a video that failed to play.
        Debug.Log("UnityAds失敗");
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnFailed++;
        Analytics.CustomEvent("Title", new Dictionary<string, object>
        {
            { "AnTitle_UnityAds_OnFailed", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnFailed },
        });
    }

    // 動画がスキップされたとき(動画再生中に途中で動画を終了させた場合)に呼ばれます。
    void OnSkipped()
    {
        // Passed to Play as the skip callback; counts a video the user ended early.
        Debug.Log("UnityAdsキャンセル");
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnSkipped++;
        Analytics.CustomEvent("Title", new Dictionary<string, object>
        {
            { "AnTitle_UnityAds_OnSkipped", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnSkipped },
        });
    }

    void OnGUI()
    {
	}
}
