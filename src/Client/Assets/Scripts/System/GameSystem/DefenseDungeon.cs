using NETWORK;
using NETWORK.Protocol;

// 방어 던전 : 단계, 방어 스킬.
public class DefenseDungeon
{
	public class CDefenseSkill
	{
		public CSkillData tbl;
	}

	public static CDefenseSkill[]	m_aDefenseSkill = new CDefenseSkill[0];
	public static int				m_nStage;

	public static int DefenseStageIdx()
	{
		return m_nStage;
	}

	public static void SendDefenseInfoReq()
	{
		DEFENSE_INFO_REQ_C_TO_S send = new DEFENSE_INFO_REQ_C_TO_S(true);
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.DEFENSE_INFO_REQ, send);
	}

	public static void ProcClickDefense(int nIdx)
	{
		m_nStage = nIdx;
	}

	public static void EnterDefense()
	{
		Stage.m_Stage = new CStage();
		Stage.m_Stage.tbl = StageTbl.GetData(string.Format("StageDD{0:D2}", m_nStage));
		if (Stage.m_Stage.tbl != null)
			Stage.m_Stage.code = Stage.m_Stage.tbl.Code;
		Party.m_eParty = eParty.Normal;
		Party.m_TempParty.Copy(User.aParty[(int)eParty.Normal]);
		Party.m_CpUI_Party = CpUI_PartyEx.Show(true, CpUI_PartyEx.eState.EnterDefenseDungeon);
	}
}
