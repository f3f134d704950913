using UnityEngine;

// 메시지 박스 (Prefabs/UI/MsgBox). 한 번에 하나. 버튼은 CpCmd "ClickMsgBox" (Value 0:왼쪽 1:오른쪽 2:가운데)로
// ProcBtnCmd 를 부르고, 눌린 버튼의 eCmd 를 CpCmd 로 실행한다. 버튼 하나짜리의 가운데 버튼은 왼쪽 명령을 실행한다.
public class MsgBox : MonoBehaviour
{
	public enum eButton
	{
		Left,
		Right,
		Middle,
	}

	public static MsgBox m_This = null;

	// Open 할 때마다 하나씩 는다: 명령이 새 박스를 열었는지 알기 위해.
	static int m_nOpenCnt = 0;

	public UILabel		m_ulTitle;
	public UILabel		m_ulMsg;
	public GameObject	m_goBtnLeft;
	public GameObject	m_goBtnRight;
	public GameObject	m_goBtnMiddle;
	public UILabel		m_ulBtnLeft;
	public UILabel		m_ulBtnRight;
	public UILabel		m_ulBtnMiddle;
	public GameObject	m_goItem;				// 아이템(아이콘, 수량, 등급) 표시
	public UITexture	m_utIcon;
	public UILabel		m_ulCount;
	public UISprite		m_usGrade;
	public UIInput		m_Input;

	public eMsgBoxType	m_eType;
	public eCmd			m_eCmdLeft = eCmd.CloseMsgBox;
	public eCmd			m_eCmdRight = eCmd.CloseMsgBox;

	public static bool bShow
	{
		get { return m_This != null; }
	}

	public static UIInput Input
	{
		get { return m_This != null ? m_This.m_Input : null; }
	}

	static bool IsOneButton(eMsgBoxType type)
	{
		switch (type)
		{
		case eMsgBoxType.OneButton:
		case eMsgBoxType.Dev:
		case eMsgBoxType.ConfirmItem:
		case eMsgBoxType.BattleArenaFirstReward:
		case eMsgBoxType.BattleArenaCalssUpReward:
		case eMsgBoxType.BattleArenaSeasonReward:
			return true;
		}
		return false;
	}

	static bool HasItem(eMsgBoxType type)
	{
		switch (type)
		{
		case eMsgBoxType.TwoButtonWithImg:
		case eMsgBoxType.ConfirmItem:
		case eMsgBoxType.ConfirmItem_TwoBtn:
		case eMsgBoxType.Price:
		case eMsgBoxType.GuildStoreConfirmItem:
		case eMsgBoxType.BattleArenaFirstReward:
		case eMsgBoxType.BattleArenaCalssUpReward:
		case eMsgBoxType.BattleArenaSeasonReward:
			return true;
		}
		return false;
	}

	// 전장 보상 상자의 메시지는 보상의 코드: 그 코드가 가리키는 문자열을 보인다
	static bool IsArenaReward(eMsgBoxType type)
	{
		return type == eMsgBoxType.BattleArenaFirstReward || type == eMsgBoxType.BattleArenaCalssUpReward || type == eMsgBoxType.BattleArenaSeasonReward;
	}

	// 시즌 보상의 코드는 문자열 표의 키, 계급 보상의 코드는 그 계급 (BArena 표의 Code) 이다
	static string ArenaRewardText(eMsgBoxType type, string strCode)
	{
		if (type == eMsgBoxType.BattleArenaSeasonReward)
			return KW.Get(strCode);
		for (int i = 0; i < BArenaTbl.GetCount(); ++i)
		{
			if (BArenaTbl.GetData(i).Code == strCode)
				return BArenaTbl.GetData(i).Name[(int)Main.m_eLanguage];
		}
		return strCode;
	}

	static string Text(string str, string strDefault)
	{
		return (str == null || str == "default") ? strDefault : str;
	}

	// nValue0: 아이템 수량(없으면 -1), strIcon: 아이콘 텍스처 이름, grade: 아이템 등급
	public static MsgBox Open(eMsgBoxType type, string strMsg, string strTitle = "default",
		eCmd cmdLeft = eCmd.CloseMsgBox, eCmd cmdRight = eCmd.CloseMsgBox,
		string strBtnLeft = "default", string strBtnRight = "default", string strBtnMiddle = "default",
		int nValue0 = -1, int nValue1 = -1, string strIcon = "default", eGrade grade = eGrade.CNT)
	{
		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "MsgBox");
			if (go == null)
				return null;

			m_This = go.GetComponent<MsgBox>();
			if (m_This == null)
			{
				CpDebug.Log("MsgBox 없음 Prefabs/UI/MsgBox");
				Destroy(go);
				return null;
			}

			go.transform.parent = UIMgr.UITop.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -200f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}

		++m_nOpenCnt;

		m_This.m_eType = type;
		m_This.m_eCmdLeft = cmdLeft;
		m_This.m_eCmdRight = cmdRight;

		Utility.SetTextWithFont(m_This.m_ulTitle, Text(strTitle, string.Empty));
		Utility.SetTextWithFont(m_This.m_ulMsg, IsArenaReward(type) ? ArenaRewardText(type, strMsg) : strMsg);

		bool bOne = IsOneButton(type);
		m_This.m_goBtnLeft.SetActive(!bOne);
		m_This.m_goBtnRight.SetActive(!bOne);
		m_This.m_goBtnMiddle.SetActive(bOne);
		Utility.SetTextWithFont(m_This.m_ulBtnLeft, Text(strBtnLeft, KW.Get("STR_OK")));
		Utility.SetTextWithFont(m_This.m_ulBtnRight, Text(strBtnRight, KW.Get("STR_CANCLE")));
		Utility.SetTextWithFont(m_This.m_ulBtnMiddle, Text(strBtnMiddle, Text(strBtnLeft, KW.Get("STR_OK"))));	// 가운데 버튼은 왼쪽 명령: 주어진 왼쪽 글도 받는다

		bool bItem = HasItem(type);
		m_This.m_goItem.SetActive(bItem);
		if (bItem)
		{
			if (strIcon != null && strIcon != "default")
				CpTweenCmd.Texture(m_This.m_utIcon.gameObject, "UITexture_Icon_Item", strIcon);
			m_This.m_ulCount.gameObject.SetActive(nValue0 >= 0);
			if (nValue0 >= 0)
				Utility.SetTextWithFont(m_This.m_ulCount, nValue0.ToString());
			m_This.m_usGrade.gameObject.SetActive(grade != eGrade.CNT);
			if (grade != eGrade.CNT)
				m_This.m_usGrade.spriteName = "Icon_Grade_" + ((int)grade).ToString();
		}

		m_This.m_Input.gameObject.SetActive(type == eMsgBoxType.Input);
		if (type == eMsgBoxType.Input)
			m_This.m_Input.text = string.Empty;

		return m_This;
	}

	public static void Close(bool bTween = true)
	{
		if (m_This == null)
			return;

		GameObject go = m_This.gameObject;
		m_This = null;

		if (bTween)
		{
			TweenAlpha.Begin(go, 0.2f, 0.0f);
			CpTweenCmd.Destroy(go, 0.2f);
		}
		else
			Destroy(go);
	}

	// 눌린 버튼의 명령을 실행한다. 명령은 박스가 열린 채로 실행되고(명령이 MsgBox.bShow 로 확인을 구분한다),
	// 명령이 새 박스를 열지 않았으면 그 뒤에 박스를 닫는다.
	public static void ProcBtnCmd(eButton eBtn, MonoBehaviour component)
	{
		if (m_This == null)
			return;

		eCmd cmd = eBtn == eButton.Right ? m_This.m_eCmdRight : m_This.m_eCmdLeft;
		int nOpenCnt = m_nOpenCnt;

		CpCmd.ProcCmd(cmd, null, string.Empty, component, null);

		if (m_This != null && nOpenCnt == m_nOpenCnt)
			Close(false);
	}
}
