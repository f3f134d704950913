using UnityEngine;
using NETWORK.Protocol;

// 보상 연출: 받은 보상(m_aReward)을 보상 창으로 보여주고, 닫힌 뒤 할 명령(m_Cmd)
public class RewardSys
{
	public enum eType { Reward = 0, Quest, CNT }

	public static REWARD[]	m_aReward = null;
	public static eType		m_eType = eType.CNT;
	public static eCmd		m_Cmd = eCmd.CloseMsgBox;

	public static void Init()
	{
		m_aReward = new REWARD[(int)ConstDef.eConstDef.MAX_REWARD_COUNT];
		for (int i = 0; i < m_aReward.Length; ++i)
			m_aReward[i] = new REWARD(true);
		m_eType = eType.CNT;
		m_Cmd = eCmd.CloseMsgBox;
	}

	// 보상 창에 보일 줄: 받은 보상마다 "이름 x수량"
	public static string GetRewardText()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		for (int i = 0; m_aReward != null && i < m_aReward.Length; ++i)
		{
			REWARD r = m_aReward[i];
			if (r.wIdx == 0 && r.nCnt == 0)
				continue;
			CUnitData unit = (eRewardType)r.byType == eRewardType.Unit ? UnitTbl.GetData(r.wIdx) : null;
			CItemData item = (eRewardType)r.byType == eRewardType.Item || (eRewardType)r.byType == eRewardType.Card ? ItemTbl.GetData(r.wIdx) : null;
			string strName = unit != null ? unit.aName[(int)Main.m_eLanguage] : item != null ? item.aName[(int)Main.m_eLanguage] : ((eRewardType)r.byType).ToString();
			sb.AppendLine(strName + " x" + Mathf.Max(r.nCnt, 1));
		}
		return sb.ToString();
	}

	public static void Begin(eType type)
	{
		m_eType = type;
		CpUI_Reward_Quest.Show(true);
	}

	public static void End()
	{
		m_eType = eType.CNT;
		CpUI_Reward_Quest.Show(false);
	}

	// 전투 결과 보상 창의 버튼: 0 월드, 1 다시 탐험, 2 다음 스테이지, 그 밖에 로비
	public static void Button_Combine(int nType, int nValue)
	{
		End();
		switch (nType)
		{
		case 0:	CpCmd.Cmd_SC_ToWorld();	break;
		case 1:	CpCmd.Cmd_SC_ExploreContinue();	break;
		case 2:	CpCmd.Cmd_SC_GoToNextStage();	break;
		default:	CpCmd.Cmd_ToLobby();	break;
		}
	}
}
