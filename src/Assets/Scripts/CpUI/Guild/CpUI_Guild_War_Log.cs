using UnityEngine;
using System.Text;
using NETWORK.Protocol;

// 길드전 로그 창: 길드전 결과와 상세(길드원) 로그
public class CpUI_Guild_War_Log : MonoBehaviour
{
	public UILabel			m_ulTitle;
	public UILabel			m_ulLog;
	public UILabel			m_ulMemberLog;

	public static CpUI_Guild_War_Log m_This = null;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Guild_War_Log Show(bool bShow)
	{
		if (bShow == false)
		{
			if (m_This != null)
			{
				GameObject.Destroy(m_This.gameObject);
				m_This = null;
			}
			return null;
		}

		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "Guild_War_Log", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_Guild_War_Log>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Guild_War_Log is Nothing. Prefabs/UI/Guild_War_Log");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -200f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulTitle, KW.Get("STR_GUILDWAR_LOG"), true, true);
		Utility.SetTextWithFont(m_ulLog, ToText(Guild.m_LogList), false, true);
		Utility.SetTextWithFont(m_ulMemberLog, ToText(Guild.m_MemberLogList), false, true);
	}

	static string ToText(System.Collections.Generic.List<GUILD_LOG_DATA> list)
	{
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < list.Count; ++i)
		{
			GUILD_LOG_DATA log = list[i];
			sb.AppendLine(string.Format("{0} LV.{1} {2} {3} > {4} {5}", log.szGuildName, log.nLv, KW.Get(log.byWinLose == 1 ? "STR_WIN" : "STR_LOSE"),
				log.szAttackName, log.szDeffenseName, log.nWarPoint));
		}
		return sb.ToString();
	}
}
