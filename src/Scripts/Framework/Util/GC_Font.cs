using UnityEngine;

// 언어별 폰트
public class GC_Font
{
	public static UIFont[] m_aFont = LoadFont();

	static UIFont[] LoadFont()
	{
		UIFont[] aFont = new UIFont[(int)eLanguage.CNT];
		for (int i = 0; i < aFont.Length; ++i)
			aFont[i] = Resources.Load("Font/GC_Font_" + ((eLanguage)i).ToString(), typeof(UIFont)) as UIFont;
		return aFont;
	}
}
