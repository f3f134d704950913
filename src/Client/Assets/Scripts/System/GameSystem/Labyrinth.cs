// 미궁 : 던전 종류와 층.
public class Labyrinth
{
	public static int m_nCurDungeonType;
	public static int m_nCurFloor;

	public static void Enter_Party_Labyrinth()
	{
		Stage.m_Stage = new CStage();
		Stage.m_Stage.tbl = StageTbl.GetData(string.Format("StageLa{0}{1:D2}", m_nCurDungeonType, m_nCurFloor));
		if (Stage.m_Stage.tbl != null)
			Stage.m_Stage.code = Stage.m_Stage.tbl.Code;
		Party.m_eParty = eParty.Normal;
		Party.m_TempParty.Copy(User.aParty[(int)eParty.Normal]);
		Party.m_CpUI_Party = CpUI_PartyEx.Show(true, CpUI_PartyEx.eState.EnterLabyrinth);
	}
}
