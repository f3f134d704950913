// Stand-in for UnityEngine.WWW: an HTTP GET over real HTTP (HttpClient), done in the background; a coroutine may
// yield it until it is done. LoadFromCacheOrDownload keeps the download in the Caching folder under its version.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : YieldInstruction, IDisposable
	{
		static readonly HttpClient s_Http = new HttpClient();
		readonly Task m_Task;
		byte[] m_aBytes;
		string m_strError;
		AssetBundle m_AssetBundle;

		public string url { get; }

		public WWW(string url) : this(url, null) { }

		WWW(string url, string cacheFile)
		{
			this.url = url;
			m_Task = Task.Run(async () =>
			{
				try
				{
					if (cacheFile != null && File.Exists(cacheFile)) { m_aBytes = File.ReadAllBytes(cacheFile); return; }
					using (HttpResponseMessage res = await s_Http.GetAsync(url))
					{
						if (!res.IsSuccessStatusCode) { m_strError = (int)res.StatusCode + " " + res.ReasonPhrase; return; }
						m_aBytes = await res.Content.ReadAsByteArrayAsync();
					}
					if (cacheFile != null)
					{
						Directory.CreateDirectory(Path.GetDirectoryName(cacheFile));
						File.WriteAllBytes(cacheFile, m_aBytes);
					}
				}
				catch (Exception e) { m_strError = e.Message; }
			});
		}

		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url, Caching.PathFor(url, version)); }

		public bool isDone { get { return m_Task.IsCompleted; } }
		internal override bool IsDone() { return m_Task.IsCompleted; }
		public float progress { get { return m_Task.IsCompleted ? 1f : 0f; } }
		public string error { get { return m_Task.IsCompleted ? m_strError : null; } }
		public byte[] bytes { get { m_Task.Wait(); return m_aBytes ?? new byte[0]; } }

		// A downloaded bundle: one text file of named assets (see AssetBundle).
		public AssetBundle assetBundle
		{
			get
			{
				m_Task.Wait();
				if (m_AssetBundle == null && m_aBytes != null) m_AssetBundle = new AssetBundle(Path.GetFileName(new Uri(url).AbsolutePath), m_aBytes);
				return m_AssetBundle;
			}
		}

		public void Dispose() { }
	}
}
