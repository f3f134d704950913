using UnityEngine;
using NETWORK.Protocol;

// 길드 스킬 창: 스킬마다 레벨과 다음 레벨의 비용(길드 포인트), 길드의 스킬 포인트와 길드 포인트
public class CpUI_GuildSkill : MonoBehaviour
{
	public GameObject		m_goList;
	public UILabel			m_ulSkillPoint;
	public UILabel			m_ulPoint;

	UILabel[]				m_aulLv = new UILabel[Def.GUILD_SKILL_MAX];
	UILabel[]				m_aulCost = new UILabel[Def.GUILD_SKILL_MAX];

	public static CpUI_GuildSkill m_This = null;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_GuildSkill Show(bool bShow, int nState = 0)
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
			GameObject go = ResourceMgr.Instantiate("UI", "GuildSkill", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_GuildSkill>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_GuildSkill is Nothing. Prefabs/UI/GuildSkill");
				return null;
			}

			GameObject goSlot = (GameObject)ResourceMgr.Load("UI", "GuildSkill_Slot", eLoadType.AssetBundle);
			for (int i = 0; i < Def.GUILD_SKILL_MAX; ++i)
			{
				GameObject goRow = (GameObject)Instantiate(goSlot);
				goRow.transform.parent = m_This.m_goList.transform;
				goRow.transform.localPosition = new Vector3(0f, -80f * i, 0f);
				goRow.name = i.ToString();
				m_This.m_aulLv[i] = goRow.transform.Find("Lv").GetComponent<UILabel>();
				m_This.m_aulCost[i] = goRow.transform.Find("Cost").GetComponent<UILabel>();
				goRow.transform.Find("BtnUp").GetComponent<CpCmd>().Value[0] = i;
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
		GUILD_DATA guild = Guild.m_Guild;
		Utility.SetTextWithFont(m_ulSkillPoint, guild.bySkillPoint.ToString(), true, true);
		Utility.SetTextWithFont(m_ulPoint, guild.nPoint.ToString(), true, true);
		for (int i = 0; i < Def.GUILD_SKILL_MAX; ++i)
		{
			Utility.SetTextWithFont(m_aulLv[i], "LV." + guild.aSkill[i], true, true);
			Utility.SetTextWithFont(m_aulCost[i], Guild.GetSkillUpCost(guild.aSkill[i]).ToString(), true, true);
		}
	}
}
