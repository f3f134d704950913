using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// UI 관리: UI 루트(UICamera 아래 UINormal, UIClipping, UITop), 화면 전환(Show/Return), 화면 크기 맞춤.
// 씬에 "UICamera" 가 없으면 UIMgr 가 직접 만든다.
// UINormal, UIClipping: 화면(창)들. 씬이 바뀌면 DestroyAllUIImmediately 로 지운다.
// UITop: 메시지 박스, 접속 중, 로딩처럼 화면 위에 뜨고 씬 전환에도 남는 것.
public class UIMgr
{
	const float BASE_WIDTH = 1280.0f;
	const float BASE_HEIGHT = 720.0f;

	static GameObject m_goUICamera = null;
	static GameObject m_goUINormal = null;
	static GameObject m_goUIClipping = null;
	static GameObject m_goUITop = null;

	static float m_fUIScale = 1.0f;

	struct sUIHistory
	{
		public eUI m_UI;
		public int m_nSubState;
	}
	static List<sUIHistory> m_lstHistory = new List<sUIHistory>();

	static eUI m_CurUIState = eUI.CNT;
	public static eUI CurUIState
	{
		get { return m_CurUIState; }
	}

	public static GameObject UICamera { get { MakeRoot(); return m_goUICamera; } }
	public static GameObject UINormal { get { MakeRoot(); return m_goUINormal; } }
	public static GameObject UIClipping { get { MakeRoot(); return m_goUIClipping; } }
	public static GameObject UITop { get { MakeRoot(); return m_goUITop; } }

	static GameObject FindOrMake(GameObject goParent, string strName)
	{
		Transform tr = goParent.transform.FindChild(strName);
		if (tr != null)
			return tr.gameObject;

		GameObject go = new GameObject(strName);
		go.transform.parent = goParent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		return go;
	}

	static void MakeRoot()
	{
		if (m_goUICamera != null && m_goUINormal != null && m_goUIClipping != null && m_goUITop != null)
			return;

		if (m_goUICamera == null)
		{
			m_goUICamera = GameObject.Find("UICamera");
			if (m_goUICamera == null)
			{
				m_goUICamera = new GameObject("UICamera");
				Object.DontDestroyOnLoad(m_goUICamera);
			}
		}

		m_goUINormal = FindOrMake(m_goUICamera, "UINormal");
		m_goUIClipping = FindOrMake(m_goUICamera, "UIClipping");
		m_goUITop = FindOrMake(m_goUICamera, "UITop");
	}

	// 화면을 연다. bCloseCur: 지금 화면을 닫고 바꾼다(아니면 지금 화면 위에 연다).
	// 지나온 화면은 기록해 두고 Return 으로 돌아간다. 기록에 있는 화면을 다시 열면 그 뒤의 화면들은 닫힌다.
	public static void Show(eUI ui, int nSubState, bool bCloseCur = false, int nUnused = 0)
	{
		int nIdx = m_lstHistory.FindIndex(h => h.m_UI == ui);
		if (nIdx < 0 && ui == eUI.Lobby)		// 로비는 기록의 처음: 지나온 화면(다시 로그인할 때의 타이틀)도 모두 닫는다
			nIdx = 0;
		if (nIdx >= 0)
		{
			for (int i = m_lstHistory.Count - 1; i >= nIdx; --i)
				if (m_lstHistory[i].m_UI != ui)
					ShowUI(m_lstHistory[i].m_UI, false, 0);
			m_lstHistory.RemoveRange(nIdx, m_lstHistory.Count - nIdx);
		}
		else if (bCloseCur && m_CurUIState != eUI.CNT)
			ShowUI(m_CurUIState, false, 0);

		sUIHistory history;
		history.m_UI = ui;
		history.m_nSubState = nSubState;
		m_lstHistory.Add(history);

		m_CurUIState = ui;
		ShowUI(ui, true, nSubState);
	}

	// 지금 화면을 닫고 앞 화면으로 돌아간다.
	public static void Return()
	{
		if (m_lstHistory.Count <= 1)
		{
			if (GiftNote.m_CpUI_GiftNoteBox != null)	// 로비 위의 선물/쪽지함
				GiftNote.Show(false);
			else if (CpUI_Friend.m_This != null)		// 로비 위의 친구 창
				CpUI_Friend.Show(false);
			else if (m_CurUIState == eUI.Lobby)			// 로비에서 뒤로: 종료 팝업
				CpCmd.Cmd_Destroy();
			return;
		}

		sUIHistory cur = m_lstHistory[m_lstHistory.Count - 1];
		m_lstHistory.RemoveAt(m_lstHistory.Count - 1);
		ShowUI(cur.m_UI, false, 0);

		sUIHistory prev = m_lstHistory[m_lstHistory.Count - 1];
		m_CurUIState = prev.m_UI;
		ShowUI(prev.m_UI, true, prev.m_nSubState);
	}

	// 각 화면의 Show 로 열고 닫는다.
	static void ShowUI(eUI ui, bool bShow, int nSubState)
	{
		switch (ui)
		{
		case eUI.Patch:			CpUI_Patch.Show(bShow, nSubState);						break;
		case eUI.Lobby:			CLobby.Show(bShow);										break;
		case eUI.World:			AreaMap.Show(bShow, nSubState);							break;
		case eUI.Battle:		CpUI_Battle.Show(bShow);
			if (nSubState == 5 && CpUI_BattleEndless.Show(bShow) != null)	// 무한던전 파티 선택
				CpUI_BattleEndless.UpdateUI_EndlessDungeon_PartySelect();
			break;
		case eUI.BattleInfo:	BattleInfo.m_CpUI_BattleInfo = CpUI_BattleInfo.Show(bShow, nSubState);	break;
		case eUI.EndlessDungeon:	CpUI_Area_EndlessDungeon.Show(bShow, nSubState);		break;
		case eUI.Inven_Item:	CpUI_InvenItem.Show(bShow);								break;
		case eUI.BattleArena:	BattleArena.Show(bShow);								break;
		case eUI.BattleRecord:	CpUI_HallOfHeroes.Show(bShow, nSubState);						break;
		case eUI.Wanted:		CpUI_Wanted.Show(bShow, nSubState);						break;
		case eUI.CharBoard:		CharBoard.Show(bShow, nSubState);						break;
		case eUI.Guild:			CpUI_Guild.Show(bShow, nSubState);						break;
		case eUI.GuildStore:	CpUI_GuildStore.Show(bShow, nSubState);					break;
		case eUI.GuildSkill:	CpUI_GuildSkill.Show(bShow, nSubState);					break;
		case eUI.GuildRaid:		CpUI_GuildRaid.Show(bShow, nSubState);					break;
		case eUI.Party:			CpUI_PartyEx.Show(bShow, (CpUI_PartyEx.eState)nSubState);	break;
		case eUI.Quest:			CpUI_Quest.Show(bShow, nSubState);						break;
		case eUI.Store:			Store.Show(bShow, nSubState);							break;
		case eUI.UnitEvolution:	UnitEvolution.Show(bShow, nSubState);					break;
		case eUI.Book:			CpUI_Book.Show(bShow, nSubState);						break;
		case eUI.VipInfo:		CpUI_VipInfo.Show(bShow, nSubState);					break;
		case eUI.RefreshStore:	CpUI_RefreshStore.Show(bShow, nSubState);				break;
		case eUI.UserProfile:	CpUI_UserProfile.Show(bShow, nSubState);				break;
		default:
			CpDebug.Log("UIMgr.Show - no screen for " + ui.ToString());
			break;
		}
	}

	// UI 전체를 보이거나 숨긴다.
	public static void ToggleAll()
	{
		UINormal.SetActive(!m_goUINormal.activeSelf);
		UIClipping.SetActive(!m_goUIClipping.activeSelf);
	}

	// 화면(UINormal, UIClipping 아래)을 모두 바로 지운다.
	public static void DestroyAllUIImmediately()
	{
		for (int i = UINormal.transform.childCount - 1; i >= 0; --i)
			Object.DestroyImmediate(UINormal.transform.GetChild(i).gameObject);
		for (int i = UIClipping.transform.childCount - 1; i >= 0; --i)
			Object.DestroyImmediate(UIClipping.transform.GetChild(i).gameObject);

		m_lstHistory.Clear();
		m_CurUIState = eUI.CNT;
	}

	// 화면 비율에 맞춘 UI 배율을 다시 구하고 루트에 적용한다. (기준 1280x720, 더 좁으면 줄인다)
	public static void UISize()
	{
		float fBase = BASE_WIDTH / BASE_HEIGHT;
		float fRate = (float)Screen.width / (float)Screen.height;
		m_fUIScale = fRate < fBase ? fRate / fBase : 1.0f;

		foreach (Transform child in UINormal.transform)
			AdjustUISize(child.gameObject);
		foreach (Transform child in UIClipping.transform)
			AdjustUISize(child.gameObject);
	}

	// 화면 프리팹(strPath)을 UIClipping 아래에 띄우고 그 컴포넌트를 준다. 프리팹이 없으면 null.
	public static T OpenScreen<T>(string strPath) where T : Component
	{
		Object obj = Resources.Load(strPath);
		if (obj == null)
		{
			CpDebug.Log("리소스 없음 " + strPath);
			return null;
		}
		GameObject go = (GameObject)GameObject.Instantiate(obj);
		go.transform.parent = UIClipping.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		AdjustUISize(go);
		return go.GetComponent<T>();
	}

	public static void AdjustUISize(GameObject go)
	{
		if (go == null)
			return;

		go.transform.localScale = new Vector3(m_fUIScale, m_fUIScale, go.transform.localScale.z);
	}

	// 자주 쓰는 UI 리소스를 한 프레임에 하나씩 미리 읽어 둔다.
	public static IEnumerator StartPreAsynLoad()
	{
		string[] aPreLoad = { "MsgBox", "CSBox", "Connecting", "Loading" };
		for (int i = 0; i < aPreLoad.Length; ++i)
		{
			ResourceMgr.Load("UI", aPreLoad[i]);
			yield return null;
		}
	}
}
