// Stand-in for the Unity Ads video service (UnityEngine.Advertisements): not the service. A shown
// video is printed and ends with Result, which is Finished unless a test sets another.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static ShowResult Result = ShowResult.Finished;

		public static bool IsReady() { return true; }

		public static void Show(ShowOptions options)
		{
			Debug.Log("Video ad shown: " + Result);
			if (options != null && options.resultCallback != null) options.resultCallback(Result);
		}
	}
}
