using UnityEngine;

// 명예의 전당 화면 (배틀룸 목록, 영웅 소환)
using NETWORK.Protocol;
public class CpUI_HallOfHeroes : MonoBehaviour
{
	public static CpUI_HallOfHeroes m_This;
	public enum eUIState
	{
		BattleRecord,
		Summon,
		SummonInfo,
		CNT,
	}

	public static eUIState m_UIState = eUIState.BattleRecord;

	public UILabel[]	m_aRecord = new UILabel[5];		// 배틀 기록 (BR_ShowRecordInfo, 보상 BR_Reward)
	public GameObject	m_goRecordInfo;					// 고른 기록: 스테이지와 연 사람, 입장 (BR_JoinBattle)
	public UILabel		m_ulRecordInfo;
	public UILabel		m_ulSummon;
	public GameObject	m_goSummonInfo;					// 소환 정보 (BR_OpenSummonInfo): 남은 횟수, 대기 시간, 초기화
	public UILabel		m_ulSummonInfo;
	public GameObject	m_goHeroReward;
	public UILabel[]	m_aHeroReward = new UILabel[Def.HERO_REWARD_MAX];	// 받을 소환 보상 (BR_ReceiveReward)

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static void Show(bool bShow, int nState = 0)
	{
		if (!bShow)
		{
			if (m_This != null)
				Destroy(m_This.gameObject);
			m_This = null;
			return;
		}

		if (m_This == null)
		{
			m_This = UIMgr.OpenScreen<CpUI_HallOfHeroes>("Prefabs/UI/HallOfHeroes");
			if (m_This == null)
				return;
		}
		m_UIState = (eUIState)nState;
		m_This.UpdateUI();
	}

	public void UpdateUI()
	{
		for (int i = 0; i < m_aRecord.Length; ++i)
		{
			bool bShow = User.BattleRoomList != null && i < User.BattleRoomList.Count;
			m_aRecord[i].gameObject.SetActive(bShow);
			if (bShow)
				Utility.SetTextWithFont(m_aRecord[i], User.BattleRoomList[i].m_BattleRoomData.RoomSerial + " " + StageCode(User.BattleRoomList[i].m_BattleRoomData));
		}
		BATTLE_ROOM_DATA info = BattleRecord.m_BattleRecordInfo.m_BRData;
		m_goRecordInfo.SetActive(info != null);
		if (info != null)
			Utility.SetTextWithFont(m_ulRecordInfo, StageCode(info) + " " + BattleRecord.m_BattleRecordInfo.m_strMaster);
		Utility.SetTextWithFont(m_ulSummon, "Lv." + User.data.wHeroStoneLevel + " " + User.data.wHeroStoneExp + " " + User.data.wHeroStoneRemainingvalue);
		m_goSummonInfo.SetActive(m_UIState == eUIState.SummonInfo);
		long tCoolLeft = System.Math.Max(0, User.data.tHeroStoneCoolTime - User.m_tCurServerTime);
		Utility.SetTextWithFont(m_ulSummonInfo, User.data.wHeroStoneRemainingvalue + "/" + Def.HERO_SUMMON_COUNT_MAX + " " + tCoolLeft + "s");
	}

	static string StageCode(BATTLE_ROOM_DATA data)
	{
		CStageData tbl = StageTbl.GetData(data.wStageIdx);
		return tbl == null ? data.wStageIdx.ToString() : tbl.Code;
	}

	public static void ShowHeroReward(bool bShow, int nType)
	{
		if (m_This == null)
			return;
		m_This.m_goHeroReward.SetActive(bShow);
		for (int i = 0; i < m_This.m_aHeroReward.Length; ++i)
		{
			bool bReward = i < BattleRecord.m_aSummonReward.Length;
			m_This.m_aHeroReward[i].gameObject.SetActive(bReward);
			if (bReward)
				Utility.SetTextWithFont(m_This.m_aHeroReward[i], BattleRecord.m_aSummonReward[i] + " Gold");
		}
	}
}
