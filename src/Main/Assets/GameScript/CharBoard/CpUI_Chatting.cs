using System.Collections.Generic;
using UnityEngine;

// 채팅 창: 일반/길드 탭, 한 줄(One)/두 줄(Multi)/전체(Total) 모드, CpUI_ChatList 줄, 유저 팝업 메뉴
public class CpUI_Chatting : MonoBehaviour
{
	public CpUIList			m_CpUIList;				// 전체 모드 리스트 (m_eChatListType)
	public CpUIList			m_CpUIList_Normal;		// 일반 채팅 리스트
	public CpUIList			m_CpUIList_Alarm;		// 알람(획득) 리스트
	public CpUI_ChatList[]	m_aChat = new CpUI_ChatList[8];
	public CpUI_ChatList[]	m_aChatNormal = new CpUI_ChatList[8];
	public CpUI_ChatList[]	m_aChatAlarm = new CpUI_ChatList[4];

	public UILabel			m_ulTempLabel;			// 줄 길이 재기용 (숨김)
	public UILabel			m_ulChannel;
	public UILabel			m_ulMenuName;
	public GameObject		m_UserMenu;				// 유저 팝업 메뉴
	public GameObject		m_goGuildBtn;
	public GameObject		m_goTotal;
	public GameObject		m_goMulti;
	public UIInput			m_Input;

	public eChatTab			m_eChatTab = eChatTab.Normal;
	public eChatWndMode		m_eChatWndMode = eChatWndMode.Multi;
	public eChatListType	m_eChatListType = eChatListType.Normal;

	public Vector3			m_vLeftLabelPos = new Vector3(-560f, 0f, 0f);
	public Vector3			m_vDestLabelPos = new Vector3(-500f, 0f, 0f);

	public static CpUI_Chatting m_This = null;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Chatting Show(bool bShow)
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
			GameObject go = ResourceMgr.Instantiate("UI", "Chatting", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_Chatting>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Chatting is Nothing. Prefabs/UI/Chatting");
				return null;
			}

			m_This.MakeRows(m_This.m_CpUIList, m_This.m_aChat, eCmd.CT_Click_Total);
			m_This.MakeRows(m_This.m_CpUIList_Normal, m_This.m_aChatNormal, eCmd.CT_Click_Normal);
			m_This.MakeRows(m_This.m_CpUIList_Alarm, m_This.m_aChatAlarm, eCmd.CT_Click_Alarm);
			m_This.m_CpUIList.onUpdateList = m_This.UpdateUI_Slot;
			m_This.m_CpUIList_Normal.onUpdateList = m_This.UpdateUI_SlotNormal;
			m_This.m_CpUIList_Alarm.onUpdateList = m_This.UpdateUI_SlotAlarm;

			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -250f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		m_This.m_ulTempLabel.gameObject.SetActive(false);
		m_This.SetAutoGuildBtn();
		m_This.UpdateUI(true);
		UpdateUI_ChannelInfo();
		return m_This;
	}

	void MakeRows(CpUIList list, CpUI_ChatList[] aRow, eCmd cmd)
	{
		GameObject goRow = (GameObject)ResourceMgr.Load("UI", "ChatList", eLoadType.AssetBundle);
		for (int i = 0; i < aRow.Length; ++i)
		{
			GameObject go = (GameObject)Instantiate(goRow);
			go.transform.parent = list.transform;
			go.name = i.ToString();
			aRow[i] = go.GetComponent<CpUI_ChatList>();
			CpCmd cpCmd = go.GetComponent<CpCmd>();
			cpCmd.UICmd = cmd.ToString();
			cpCmd.Value[0] = i;
		}
		list.Init();
	}

	// 현재 탭의 채팅 리스트
	public List<CChatting> GetList(eChatListType eList)
	{
		if (eList == eChatListType.Alarm)
			return Chatting.m_AlramChatList;
		return m_eChatTab == eChatTab.Guild ? Chatting.m_GuildChatList : Chatting.m_ChatList;
	}

	public void UpdateUI(bool bReset)
	{
		m_UserMenu.SetActive(false);
		m_goTotal.SetActive(m_eChatWndMode == eChatWndMode.Total);
		m_goMulti.SetActive(m_eChatWndMode != eChatWndMode.Total);
		UpdateUI_ChatList(eChatListType.Normal, bReset);
		UpdateUI_ChatList(eChatListType.Alarm, bReset);
	}

	// 리스트를 다시 채우고 마지막 줄로
	public static void UpdateUI_ChatList(eChatListType eList, bool bReset)
	{
		if (m_This == null)
			return;
		if (m_This.m_eChatWndMode == eChatWndMode.Total)
		{
			if (eList == m_This.m_eChatListType)
				m_This.Fill(m_This.m_CpUIList, m_This.m_aChat.Length, m_This.GetList(eList).Count);
		}
		else if (eList == eChatListType.Alarm)
			m_This.Fill(m_This.m_CpUIList_Alarm, m_This.m_aChatAlarm.Length, Chatting.m_AlramChatList.Count);
		else
			m_This.Fill(m_This.m_CpUIList_Normal, m_This.m_aChatNormal.Length, m_This.GetList(eList).Count);
	}

	void Fill(CpUIList list, int nRows, int nCount)
	{
		list.m_nItemCnt = nCount;
		list.m_nStartLineIdx = Mathf.Max(0, nCount - nRows);
		list.Reposition();
		list.UpdateListAll();
	}

	void UpdateRow(CpUI_ChatList[] aRow, List<CChatting> data, int nListIdx, int nDataIdx)
	{
		if (nListIdx < 0 || nListIdx >= aRow.Length)
			return;
		bool bShow = nDataIdx >= 0 && nDataIdx < data.Count;
		aRow[nListIdx].gameObject.SetActive(bShow);
		if (bShow)
			aRow[nListIdx].UpdateUI(data[nDataIdx], m_vLeftLabelPos, m_vDestLabelPos);
	}

	public void UpdateUI_Slot(int nListIdx, int nDataIdx)
	{
		UpdateRow(m_aChat, GetList(m_eChatListType), nListIdx, nDataIdx);
	}

	public void UpdateUI_SlotNormal(int nListIdx, int nDataIdx)
	{
		UpdateRow(m_aChatNormal, GetList(eChatListType.Normal), nListIdx, nDataIdx);
	}

	public void UpdateUI_SlotAlarm(int nListIdx, int nDataIdx)
	{
		UpdateRow(m_aChatAlarm, Chatting.m_AlramChatList, nListIdx, nDataIdx);
	}

	public static void UpdateUI_ChannelInfo()
	{
		if (m_This == null)
			return;
		Utility.SetTextWithFont(m_This.m_ulChannel, string.Format(KW.Get("STR_CHAT_CHANNEL"), User.wChatChannel), true, true);
	}

	// 줄 클릭: 유저 메뉴 (eChatListType.CNT 는 시스템 줄이라 메뉴 없음)
	public static void UpdateUI_PopUp(int nValue, eChatListType eList)
	{
		if (m_This == null)
			return;
		if (eList == eChatListType.CNT)
		{
			m_This.m_UserMenu.SetActive(false);
			return;
		}
		if (eList == eChatListType.Alarm)
		{
			CpUIList list = m_This.m_eChatWndMode == eChatWndMode.Total ? m_This.m_CpUIList : m_This.m_CpUIList_Alarm;
			int nIdx = list.GetDataIdx(nValue);
			if (nIdx < 0 || nIdx >= Chatting.m_AlramChatList.Count)
				return;
			Chatting.m_PU_UserData = Chatting.m_AlramChatList[nIdx];
			if (Chatting.m_PU_UserData.m_strID == User.data.chName)
				return;
		}
		Utility.SetTextWithFont(m_This.m_ulMenuName, Chatting.m_PU_UserData.m_strID, false, true);
		m_This.m_UserMenu.SetActive(true);
	}

	public void RemoveMenu()
	{
		m_UserMenu.SetActive(false);
	}

	// 길드 채널에 들어가 있을 때만 길드 탭
	public void SetAutoGuildBtn()
	{
		m_goGuildBtn.SetActive(Chatting.m_nGuildChannel != 0);
	}

	public void PressNormal()
	{
		m_eChatTab = eChatTab.Normal;
		UpdateUI(true);
	}

	public void PressGuild()
	{
		if (Chatting.m_nGuildChannel == 0)
			return;
		m_eChatTab = eChatTab.Guild;
		UpdateUI(true);
	}

	// 입력창 전송
	public void OnSubmit()
	{
		string str = m_Input.text;
		if (string.IsNullOrEmpty(str))
			return;
		Chatting.SendChattingMsg(str, m_eChatTab == eChatTab.Guild ? eChatting.Guild : eChatting.Defalut);
		m_Input.text = string.Empty;
	}
}
