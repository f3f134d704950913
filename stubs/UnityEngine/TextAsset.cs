// Stand-in for UnityEngine.TextAsset: a text file loaded as an asset (a table, a control file).
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_aBytes;
		internal TextAsset(string name, byte[] bytes) { this.name = name; m_aBytes = bytes; }
		public string text { get { return new UTF8Encoding(false).GetString(m_aBytes).TrimStart('\uFEFF'); } }
		public byte[] bytes { get { return m_aBytes; } }
	}
}
