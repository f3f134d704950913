// Stand-in for UnityEngine.PlayerPrefs: saved settings, kept in <data folder>/PlayerPrefs.txt (lines "key=value"),
// written at each change.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> s_dic;
		static string s_strFile;

		static Dictionary<string, string> Prefs()
		{
			string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
			if (s_dic != null && s_strFile == file) return s_dic;
			s_strFile = file;
			s_dic = new Dictionary<string, string>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					int eq = line.IndexOf('=');
					if (eq > 0) s_dic[line.Substring(0, eq)] = line.Substring(eq + 1);
				}
			return s_dic;
		}

		public static void Save()
		{
			Prefs();
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in s_dic) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(s_strFile, lines);
		}

		public static bool HasKey(string key) { return Prefs().ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string s; int v;
			return Prefs().TryGetValue(key, out s) && int.TryParse(s, out v) ? v : defaultValue;
		}
		public static void SetInt(string key, int value) { Prefs()[key] = value.ToString(); Save(); }
		public static string GetString(string key, string defaultValue)
		{
			string s;
			return Prefs().TryGetValue(key, out s) ? s : defaultValue;
		}
		public static void SetString(string key, string value) { Prefs()[key] = value; Save(); }
		public static void DeleteKey(string key) { Prefs().Remove(key); Save(); }
	}
}
