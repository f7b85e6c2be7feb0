/*
 * Stand-in for Unity's PlayerPrefs: values live in memory, are written on Save (and on
 * Application.Quit) to the file named by the PLAYERPREFS_FILE environment variable (default
 * "PlayerPrefs.txt" in the working folder), and are read back from it at start.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object> ();

		public static string FilePath { get { return Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; } }

		// One line a key: type, key and value, tab-separated; keys and strings have \ t and n escaped.
		static PlayerPrefs ()
		{
			if (!File.Exists (FilePath)) return;
			foreach (string line in File.ReadAllLines (FilePath))
			{
				string[] f = line.Split ('\t');
				if (f.Length != 3) continue;
				string key = Unescape (f[1]);
				if (f[0] == "i") values[key] = int.Parse (f[2], CultureInfo.InvariantCulture);
				else if (f[0] == "f") values[key] = float.Parse (f[2], CultureInfo.InvariantCulture);
				else values[key] = Unescape (f[2]);
			}
		}

		static string Escape (string s) { return s.Replace ("\\", "\\\\").Replace ("\t", "\\t").Replace ("\n", "\\n"); }
		static string Unescape (string s) { return s.Replace ("\\n", "\n").Replace ("\\t", "\t").Replace ("\\\\", "\\"); }

		public static void Save ()
		{
			var lines = new List<string> ();
			foreach (var p in values)
			{
				string type = p.Value is int ? "i" : p.Value is float ? "f" : "s";
				string v = p.Value is float ? ((float)p.Value).ToString ("R", CultureInfo.InvariantCulture) : p.Value is int ? p.Value.ToString () : Escape ((string)p.Value);
				lines.Add (type + "\t" + Escape (p.Key) + "\t" + v);
			}
			File.WriteAllLines (FilePath, lines);
		}

		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetFloat (string key, float value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }
		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue) { object v; return values.TryGetValue (key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat (string key) { return GetFloat (key, 0); }
		public static float GetFloat (string key, float defaultValue) { object v; return values.TryGetValue (key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString (string key) { return GetString (key, ""); }
		public static string GetString (string key, string defaultValue) { object v; return values.TryGetValue (key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey (string key) { return values.ContainsKey (key); }
		public static void DeleteKey (string key) { values.Remove (key); }
		public static void DeleteAll () { values.Clear (); }
	}
}
