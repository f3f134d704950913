// Stand-in for UnityEngine.LayerMask: layer names to numbers (Unity's built-in layers; the project's own layers
// get the next free numbers from 8 as they are first named).
using System.Collections.Generic;

namespace UnityEngine
{
	public struct LayerMask
	{
		static readonly List<string> s_lstName = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

		public static int NameToLayer(string layerName)
		{
			lock (s_lstName)
			{
				int n = s_lstName.IndexOf(layerName);
				if (n >= 0 && layerName.Length > 0) return n;
				if (s_lstName.Count >= 32) return -1;
				s_lstName.Add(layerName);
				return s_lstName.Count - 1;
			}
		}
	}
}
