using UnityEngine;

// 전투 화면 (스테이지 이름, 유닛 수)
public class CpUI_Battle : MonoBehaviour
{
	public static CpUI_Battle m_This;
	public UILabel m_ulStageName;
	public UILabel m_ulAlly;
	public UILabel m_ulEnemy;
	public GameObject m_goEndlessTeams;		// 무한던전 : 파티 선택 버튼

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Battle Show(bool bShow)
	{
		if (!bShow)
		{
			if (m_This != null)
				Destroy(m_This.gameObject);
			m_This = null;
			return null;
		}

		if (m_This == null)
		{
			m_This = UIMgr.OpenScreen<CpUI_Battle>("Prefabs/UI/Battle");
			if (m_This == null)
				return null;
		}

		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		if (Stage.m_Stage != null && Stage.m_Stage.tbl != null)
		{
			Utility.SetTextWithFont(m_ulStageName, Stage.m_Stage.tbl.Code);
			m_goEndlessTeams.SetActive(Stage.m_Stage.tbl.StageType == eStageType.EndlessDungeon);
		}
		int nAlly = 0, nEnemy = 0;
		for (int i = 0; i < UnitMgr.m_lUnit.Count; ++i)
		{
			if (UnitMgr.m_lUnit[i] == null) continue;
			if (UnitMgr.m_lUnit[i].UnitType == eUnitType.Ally) ++nAlly; else ++nEnemy;
		}
		Utility.SetTextWithFont(m_ulAlly, nAlly.ToString());
		Utility.SetTextWithFont(m_ulEnemy, nEnemy.ToString());
	}

	public static void UpdateUI_KW()
	{
		if (m_This != null)
			m_This.UpdateUI();
	}
}
