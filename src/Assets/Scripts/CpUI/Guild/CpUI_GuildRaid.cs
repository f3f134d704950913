using System.Text;
using UnityEngine;
using NETWORK.Protocol;

// 길드 레이드 창: 오늘의 보스, 남은 도전 횟수, 내/길드 레이드 점수, 레이드 기여도 순위
public class CpUI_GuildRaid : MonoBehaviour
{
	public UILabel			m_ulBoss;
	public UILabel			m_ulRemainCnt;
	public UILabel			m_ulRaidPoint;		// 내 레이드 점수
	public UILabel			m_ulGuildRaidPoint;
	public UILabel			m_ulRank;

	public static CpUI_GuildRaid m_This = null;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_GuildRaid Show(bool bShow, int nState = 0)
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
			GameObject go = ResourceMgr.Instantiate("UI", "GuildRaid", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_GuildRaid>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_GuildRaid is Nothing. Prefabs/UI/GuildRaid");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -150f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		GUILD_MEMBER_DATA my = Guild.GetMyGuildInfo();
		Utility.SetTextWithFont(m_ulBoss, KW.Get("STR_GUILDRAIDINFO0" + (int)Guild.m_eToday), true, true);
		Utility.SetTextWithFont(m_ulRemainCnt, my == null ? "0" : my.byRaidCnt.ToString(), true, true);
		Utility.SetTextWithFont(m_ulRaidPoint, my == null ? "0" : my.nRaidPoint.ToString(), true, true);
		Utility.SetTextWithFont(m_ulGuildRaidPoint, Guild.m_Guild.nRaidPoint.ToString(), true, true);

		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < Guild.m_RaidRankList.Count; ++i)
			sb.AppendLine(string.Format("{0}. {1} {2}", i + 1, Guild.m_RaidRankList[i].szName, Guild.m_RaidRankList[i].nRaidPoint));
		Utility.SetTextWithFont(m_ulRank, sb.ToString(), false, true);
	}
}
