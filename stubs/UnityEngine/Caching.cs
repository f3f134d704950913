// Stand-in for UnityEngine.Caching: the bundle cache, a folder <data folder>/Caching holding one file per URL and
// version (written by WWW.LoadFromCacheOrDownload).
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Caching
	{
		public static long maximumAvailableDiskSpace { get; set; } = 4L * 1024 * 1024 * 1024;
		public static bool ready { get { return true; } }

		public static bool IsVersionCached(string url, int version) { return File.Exists(PathFor(url, version)); }

		// Marks the cached file as used now; false when it isn't cached.
		public static bool MarkAsUsed(string url, int version)
		{
			string file = PathFor(url, version);
			if (!File.Exists(file)) return false;
			File.SetLastWriteTimeUtc(file, DateTime.UtcNow);
			return true;
		}

		internal static string PathFor(string url, int version)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in url) sb.Append(char.IsLetterOrDigit(c) || c == '.' || c == '-' ? c : '_');
			return Path.Combine(Application.persistentDataPath, "Caching", sb + "@" + version);
		}
	}
}
