/*
 * Stand-in for Unity Ads, namespace UnityEngine.Advertisements: only the members the game calls.
 * It plays nothing: Show logs the video and the result callback hears, a frame later, Finished,
 * or Skipped when NextViewerSkips was set for that video (or Failed when no ad was ready).
 */
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		/// <summary>
		/// Stand-in setting: the viewer skips the next video shown (then it is cleared again).
		/// </summary>
		public static bool NextViewerSkips;

		static bool initialized;
		static bool playing;

		static Advertisement()
		{
			Engine.OnReset += delegate {
				initialized = false;
				playing = false;
				NextViewerSkips = false;
			};
		}

		public static bool isInitialized {
			get { return initialized; }
		}

		public static void Initialize(string gameId)
		{
			initialized = true;
			Debug.Log("Unity Ads: initialized with game id " + gameId);
		}

		public static bool IsReady()
		{
			return initialized && !playing;
		}

		public static void Show()
		{
			Show(null, null);
		}

		public static void Show(string zoneId, ShowOptions options)
		{
			Action<ShowResult> callback = options != null ? options.resultCallback : null;
			if (!IsReady()) {
				Debug.Log("Unity Ads: not ready, nothing shown");
				if (callback != null)
					Engine.Later(delegate { callback(ShowResult.Failed); });
				return;
			}
			ShowResult result = NextViewerSkips ? ShowResult.Skipped : ShowResult.Finished;
			NextViewerSkips = false;
			playing = true;
			Debug.Log("Unity Ads: shows a video" + (zoneId != null ? " in zone " + zoneId : ""));
			Engine.Later(delegate {
				playing = false;
				if (callback != null)
					callback(result);
			});
		}
	}
}
