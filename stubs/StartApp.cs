/*
 * Stand-in for the StartApp SDK's Unity wrapper, namespace StartApp: only the members the game
 * calls. loadAd has an ad ready a frame later; onBackPressed shows it (logged, used up) and answers
 * true, or answers false when none is loaded.
 */
using UnityEngine;

namespace StartApp
{
	public class StartAppWrapper
	{
		static bool loaded;

		static StartAppWrapper()
		{
			Engine.OnReset += delegate { loaded = false; };
		}

		public static void loadAd()
		{
			Engine.Later(delegate { loaded = true; });
		}

		public static bool onBackPressed(string gameObjectName)
		{
			if (!loaded)
				return false;
			loaded = false;
			Debug.Log("StartApp: shows its back-press ad (for " + gameObjectName + ")");
			return true;
		}
	}
}
