// Stand-in for the i-mobile ads plugin: not the service. It prints what it is asked to do.
using UnityEngine;

public static class IMobileSdkAdsUnityPlugin
{
	public enum AdType { Banner, Board }
	public enum AdAlignPosition { Center }
	public enum AdValignPosition { Top }

	public static void registerInline(string partnerId, string mediaId, string spotId)
	{
		Debug.Log("i-mobile registerInline " + partnerId + " " + mediaId + " " + spotId);
	}

	public static void registerFullScreen(string partnerId, string mediaId, string spotId)
	{
		Debug.Log("i-mobile registerFullScreen " + partnerId + " " + mediaId + " " + spotId);
	}

	public static void start(string spotId) { Debug.Log("i-mobile start " + spotId); }

	public static void show(string spotId, AdType adType, AdAlignPosition align, AdValignPosition valign)
	{
		Debug.Log("i-mobile show " + spotId + " " + adType + " " + align + " " + valign);
	}

	public static void addObserver(string gameObjectName) { Debug.Log("i-mobile addObserver " + gameObjectName); }
}
