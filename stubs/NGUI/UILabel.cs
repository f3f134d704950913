// Stand-in for NGUI's UILabel: a text widget. It keeps its text, font and colours; the player's `screen` prints the text.
using UnityEngine;

public class UILabel : UIWidget
{
	public string text = "";
	public UIFont font;
	public Color effectColor = Color.black;
	public int maxLineCount;

	// Printed size in units of the font size: characters of the longest line (a glyph is taken as half a line
	// high wide, as no font is loaded) by the number of lines.
	public override Vector2 relativeSize
	{
		get
		{
			if (string.IsNullOrEmpty(text)) return Vector2.zero;
			string[] aLine = text.Split('\n');
			int nLongest = 0;
			foreach (string strLine in aLine) nLongest = Mathf.Max(nLongest, strLine.Length);
			return new Vector2(nLongest * 0.5f, aLine.Length);
		}
	}
}
