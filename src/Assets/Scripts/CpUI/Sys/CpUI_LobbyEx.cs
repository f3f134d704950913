using UnityEngine;

// 로비 화면
public class CpUI_LobbyEx : MonoBehaviour
{
	public static CpUI_LobbyEx m_This;
	public static bool	m_bAttendance;		// 출석부 보여줄 것
	public static byte	m_byEvent;			// 핫타임 이벤트

	public UILabel[]	m_aMenuName = new UILabel[4];	// 월드, 상점, 파티, 친구
	public GameObject	m_goHottime;
	public GameObject	m_goAlramGift;
	public GameObject	m_goAlramNote;
	public GameObject	m_goAlramFriend;
	public GameObject	m_goExpended;
	public GameObject	m_BoxCollider;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_LobbyEx Show(bool bShow, bool bDestroyImmediately = false)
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
			m_This = UIMgr.OpenScreen<CpUI_LobbyEx>("Prefabs/UI/LobbyEx");
			if (m_This == null)
				return null;
		}
		CpUI_TrayUserInfo.Show(true);
		m_This.gameObject.SetActive(true);
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		UpdateKW();
		UpdateUI_Alram();
		UpdateHottimeUI();
	}

	static readonly string[] m_aMenuKW = { "STR_LOBBY_WORLD", "STR_LOBBY_STORE", "STR_LOBBY_PARTY", "STR_LOBBY_FRIEND" };

	public static void UpdateKW()
	{
		if (m_This == null)
			return;
		for (int i = 0; i < m_This.m_aMenuName.Length && i < m_aMenuKW.Length; ++i)
			Utility.SetTextWithFont(m_This.m_aMenuName[i], KW.Get(m_aMenuKW[i]));
	}

	// 새 선물 / 쪽지 / 친구 요청 알림
	public static void UpdateUI_Alram()
	{
		if (m_This == null)
			return;
		m_This.m_goAlramGift.SetActive(User.GiftList != null && User.GiftList.Count > 0);
		m_This.m_goAlramNote.SetActive(User.NoteList != null && User.NoteList.Count > 0);
		m_This.m_goAlramFriend.SetActive(User.FriendAcceptList != null && User.FriendAcceptList.Count > 0);
	}

	public static void UpdateHottimeUI()
	{
		if (m_This == null)
			return;
		m_This.m_goHottime.SetActive(m_byEvent != 0);
	}

	// 출석부를 닫은 뒤 이어지는 튜토리얼 (첫 소환)
	public static void Check_Tutorial()
	{
		if (m_bAttendance)
			return;
		if (Tutorial.CheckTutorial(eTutorial_0.Enter_Stage_0_0) && Tutorial.CheckTutorial(eTutorial_0.Gacha_Unit_0) == false)
			Tutorial.StartTutorial(eTutorial_0.Gacha_Unit_0);
	}
}
