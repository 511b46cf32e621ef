using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The interstitial ad, made from the prefab "Prefabs/AdMobManager" and kept across scene loads.
/// An ad is requested when it is created and again after each show.
/// </summary>
public class AdMobManager : MonoBehaviour
{
	public string Android_InterstitialID = "android-interstitial-placeholder";
	public string iOS_InterstitialID = "ios-interstitial-placeholder";

	private InterstitialAd interstitial;

	void Awake () {
		DontDestroyOnLoad(gameObject);
		RequestInterstitial();
	}

	// 広告を読み込む。AndroidとiOS以外にはIDが無い
	private void RequestInterstitial () {
		string adUnitId = "";
		if (Application.platform == RuntimePlatform.Android) {
			adUnitId = Android_InterstitialID;
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			adUnitId = iOS_InterstitialID;
		}
		interstitial = new InterstitialAd(adUnitId);
		interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	private void HandleAdFailedToLoad (object sender, AdFailedToLoadEventArgs args) {
		Debug.Log("インタースティシャル広告の読み込み失敗: " + args.Message);
	}

	// 読み込み済みなら表示し、次を読み込む
	public void displayInterstitial () {
		if (interstitial.IsLoaded()) {
			interstitial.Show();
			RequestInterstitial();
		}
	}
}
