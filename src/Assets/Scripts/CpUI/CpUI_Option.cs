using UnityEngine;
using System.Collections.Generic;

// 옵션 화면 (Prefabs/UI/Option), Option.cs 의 화면.
// 탭: 게임 설정 / 알림. 각 옵션의 버튼은 CpCmd "OPT_*" (Value: 새 값), 언어 목록의 칸은 "OPT_LANGUAGE" (Value: 목록 번호).
public class CpUI_Option : MonoBehaviour
{
	public enum eTapType
	{
		Game,
		Alarm,
		CNT
	}

	public static CpUI_Option m_This = null;
	public static eTapType m_eTapType = eTapType.Game;

	public GameObject[]	m_aTab = new GameObject[(int)eTapType.CNT];
	public UILabel[]	m_aValue = new UILabel[(int)eOptionType.CNT];	// 옵션별 현재 값
	public GameObject	m_goLanguage;									// 언어 목록
	public UILabel[]	m_aLanguage = new UILabel[(int)eLanguage.CNT];	// 언어 목록 칸

	public List<string>	m_lanList = new List<string>();				// 언어 목록 칸별 언어 이름(KW)

	public static CpUI_Option Show(bool bShow, bool bDestroyImmediately = false)
	{
		if (bShow == false)
		{
			if (m_This == null)
				return null;

			if (bDestroyImmediately)
				DestroyImmediate(m_This.gameObject);
			else
				Destroy(m_This.gameObject);
			m_This = null;
			return null;
		}

		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "Option", eLoadType.AssetBundle);
			if (go == null)
				return null;

			m_This = go.GetComponent<CpUI_Option>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Option 없음 Prefabs/UI/Option");
				Destroy(go);
				return null;
			}

			go.transform.parent = UIMgr.UINormal.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -50f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);

			m_This.m_lanList.Clear();
			for (int i = 0; i < (int)eLanguage.CNT; ++i)
				m_This.m_lanList.Add("STR_LANGUAGE_" + i.ToString());

			m_This.m_goLanguage.SetActive(false);
		}

		UpdateUI();
		return m_This;
	}

	public static void UpdateUI()
	{
		if (m_This == null)
			return;

		for (int i = 0; i < m_This.m_aTab.Length; ++i)
			m_This.m_aTab[i].SetActive(i == (int)m_eTapType);

		for (int i = 0; i < (int)eOptionType.CNT; ++i)
		{
			int nValue = Option.Get_OptionValue(i);
			string str;
			switch ((eOptionType)i)
			{
			case eOptionType.OPT_LANGUAGE:
				str = KW.Get("STR_LANGUAGE_" + nValue.ToString());
				break;
			case eOptionType.OPT_FRAME:
				str = Option.GetFrameRate().ToString();
				break;
			case eOptionType.OPT_GRAPHIC:
			case eOptionType.OPT_BATTERY:
				str = nValue.ToString();
				break;
			default:
				str = nValue == (int)eSwitch.On ? "ON" : "OFF";
				break;
			}
			Utility.SetTextWithFont(m_This.m_aValue[i], str);
		}
	}

	public static void ShowLanguageList(bool bShow)
	{
		if (m_This == null)
			return;

		m_This.m_goLanguage.SetActive(bShow);
		if (bShow == false)
			return;

		for (int i = 0; i < m_This.m_aLanguage.Length && i < m_This.m_lanList.Count; ++i)
			Utility.SetTextWithFont(m_This.m_aLanguage[i], KW.Get(m_This.m_lanList[i]));
	}
}
