using UnityEngine;
using NETWORK.Protocol;

// 월드맵 화면: 지역 목록(월드), 현재 지역의 스테이지 목록(지역), 왕국전 지역 점령 상태(왕국전)
public class CpUI_WorldMap : MonoBehaviour
{
	public static CpUI_WorldMap m_This;
	public enum eUISubState
	{
		World,
		Area,
		Stage,
		KingdomWar,		// AreaMap.RecvKingdomWarAreaInfoRes 가 Show(true, 3) 으로 연다
		CNT,
	}

	public static bool			m_bBlock;
	public static eUISubState	m_eUIState = eUISubState.World;

	public GameObject	m_goWorld;
	public UILabel[]	m_aAreaName = new UILabel[1];	// 지역 버튼 (CpCmd ToArea)
	public GameObject	m_goArea;
	public UILabel		m_ulAreaName;
	public UILabel[]	m_aStageName = new UILabel[10];	// 스테이지 버튼 (CpCmd AM_ToStageInfo)
	public GameObject[]	m_aStageLock = new GameObject[10];
	public GameObject	m_goStageInfo;
	public UILabel		m_ulStageInfo;
	public GameObject	m_goKingdomWar;
	public UILabel[]	m_aKingdomWarArea = new UILabel[7];
	public GameObject	m_goGiftWin;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_WorldMap Show(bool bShow, int nState = 0)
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
			m_This = UIMgr.OpenScreen<CpUI_WorldMap>("Prefabs/UI/WorldMap");
			if (m_This == null)
				return null;
		}

		// 왕국전: 지역 정보가 아직 없으면 요청 (답이 오면 다시 연다)
		if (m_eUIState == eUISubState.KingdomWar && AreaMap.KingdomWarAreaList == null)
			AreaMap.SendKingdomWarAreaInfoReq();

		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		bool bKingdomWar = m_eUIState == eUISubState.KingdomWar;
		m_goWorld.SetActive(!bKingdomWar && User.CurArea == null);
		m_goArea.SetActive(!bKingdomWar && User.CurArea != null);
		m_goKingdomWar.SetActive(bKingdomWar && AreaMap.KingdomWarAreaList != null);

		for (int i = 0; i < m_aAreaName.Length; ++i)
		{
			bool bArea = i < User.aArea.Count && User.aArea[i].bUnlock;
			m_aAreaName[i].gameObject.SetActive(bArea);
			if (!bArea)
				continue;
			Utility.SetTextWithFont(m_aAreaName[i], User.aArea[i].code);
			m_aAreaName[i].GetComponent<CpCmd>().strValue = User.aArea[i].code;
		}

		Utility.SetTextWithFont(m_ulAreaName, User.CurArea != null ? User.CurArea.code : string.Empty);
		for (int i = 0; i < m_aStageName.Length; ++i)
		{
			bool bStage = User.CurArea != null && i < User.CurArea.aStage.Count;
			m_aStageName[i].gameObject.SetActive(bStage);
			if (!bStage)
				continue;
			Utility.SetTextWithFont(m_aStageName[i], User.CurArea.aStage[i].code);
			m_aStageLock[i].SetActive(User.CurArea.aStage[i].bUnlock == false);
		}

		for (int i = 0; AreaMap.KingdomWarAreaList != null && i < m_aKingdomWarArea.Length && i < AreaMap.KingdomWarAreaList.Count; ++i)
		{
			KINGDOM_WAR_AREA_DATA area = AreaMap.KingdomWarAreaList[i];
			eKingdom owner = AreaMap.OccupyingKingdom(area);
			Utility.SetTextWithFont(m_aKingdomWarArea[i], string.Format("{0} {1} : {2}", i, owner == eKingdom.CNT ? "-" : owner.ToString(), area.nCarnavanScore + " / " + area.nSerdinScore));
		}
	}

	// 스테이지 탭: 고른 스테이지의 정보 (탐험 버튼 AM_ClickMission → AreaMap.ClickStage)
	public static void ShowStageInfo(int nIdx)
	{
		if (m_This == null || User.CurArea == null || nIdx < 0 || nIdx >= User.CurArea.aStage.Count)
			return;
		Stage.m_Stage = User.CurArea.aStage[nIdx];
		m_This.m_goStageInfo.SetActive(true);
		Utility.SetTextWithFont(m_This.m_ulStageInfo, Stage.m_Stage.code + " Lv." + Stage.m_Stage.Level);
	}

	// 하위 오브젝트 전체의 레이어 변경
	public static void Change_Layers(Transform trans, string strLayer)
	{
		trans.gameObject.layer = LayerMask.NameToLayer(strLayer);
		for (int i = 0; i < trans.childCount; ++i)
			Change_Layers(trans.GetChild(i), strLayer);
	}
}
