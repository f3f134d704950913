// Stand-in for UnityEngine.AssetBundle: one text file of named assets. Each asset is a section:
//   === Patch.prefab        a line "=== <name>.<ext>", then the asset's text up to the next "=== " line
//   Patch                   (a prefab in the prefab format, see Prefab; ".txt" a TextAsset; ".png" a blank texture)
//     :CpUI_Patch
// Load(name) finds the asset by its name without (or with) the extension.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		readonly Dictionary<string, string> m_dicText = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<(string, Type), Object> m_dicLoaded = new Dictionary<(string, Type), Object>();

		internal AssetBundle(string name, byte[] bytes)
		{
			this.name = name;
			string cur = null;
			StringBuilder sb = new StringBuilder();
			foreach (string line in new UTF8Encoding(false).GetString(bytes).TrimStart('\uFEFF').Replace("\r", "").Split('\n'))
			{
				if (line.StartsWith("=== "))
				{
					if (cur != null) m_dicText[cur] = sb.ToString();
					cur = line.Substring(4).Trim();
					sb.Clear();
				}
				else if (cur != null) sb.Append(line).Append('\n');
			}
			if (cur != null) m_dicText[cur] = sb.ToString();
		}

		string Find(string assetName)
		{
			foreach (string key in m_dicText.Keys)
				if (key.Equals(assetName, StringComparison.OrdinalIgnoreCase) || Path.GetFileNameWithoutExtension(key).Equals(assetName, StringComparison.OrdinalIgnoreCase))
					return key;
			return null;
		}

		public bool Contains(string name) { return Find(name) != null; }
		public Object Load(string name) { return Load(name, typeof(Object)); }
		public Object Load(string name, Type type)
		{
			Object o;
			if (m_dicLoaded.TryGetValue((name, type), out o) && o) return o;
			string key = Find(name);
			o = key == null ? Assets.Blank(name, type)
				: Assets.FromText(Path.GetExtension(key).ToLowerInvariant(), () => new UTF8Encoding(false).GetBytes(m_dicText[key]), Path.GetFileNameWithoutExtension(key), type);
			if (o != null) m_dicLoaded[(name, type)] = o;
			return o;
		}

		// Unloads the bundle; with true, the assets loaded from it are destroyed too.
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects) foreach (Object o in m_dicLoaded.Values) Engine.DestroyNow(o);
			m_dicLoaded.Clear();
		}
	}
}
