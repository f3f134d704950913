using UnityEngine;

public class Utility
{
	// 라벨에 현재 언어의 폰트와 글을 넣는다.
	public static void SetTextWithFont(UILabel label, string str, bool bUnused0 = false, bool bUnused1 = false)
	{
		if (label == null)
			return;

		label.font = GC_Font.m_aFont[(int)Main.m_eLanguage];
		label.text = str;
	}

	// 글에 쓰인 문자로 언어를 알아낸다. 모르면 CNT.
	public static eLanguage GetLanguage(string str)
	{
		if (string.IsNullOrEmpty(str))
			return eLanguage.CNT;

		foreach (char c in str)
		{
			if ((c >= 0xAC00 && c <= 0xD7A3) || (c >= 0x3130 && c <= 0x318F))
				return eLanguage.KR;
			if (c >= 0x3040 && c <= 0x30FF)
				return eLanguage.JP;
			if (c >= 0x0E00 && c <= 0x0E7F)
				return eLanguage.TH;
		}

		return eLanguage.CNT;
	}

	// 오브젝트와 그 아래 모두의 레이어를 바꾼다.
	public static void SetLayer(GameObject go, int nLayer)
	{
		if (go == null)
			return;

		go.layer = nLayer;
		foreach (Transform child in go.transform)
			SetLayer(child.gameObject, nLayer);
	}
}
