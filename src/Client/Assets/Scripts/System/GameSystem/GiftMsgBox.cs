using UnityEngine;

// 선물 수령 알림 창: 마지막으로 받은 선물
public class GiftMsgBox : MonoBehaviour
{
	public UILabel	m_ulTitle;
	public UILabel	m_ulName;
	public UILabel	m_ulSender;
	public UILabel	m_ulCount;

	public static GiftMsgBox m_This = null;

	public static GiftMsgBox Show(bool bShow)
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
			GameObject go = ResourceMgr.Instantiate("UI", "GiftMsgBox", eLoadType.AssetBundle);
			m_This = go.GetComponent<GiftMsgBox>();
			if (m_This == null)
			{
				CpDebug.Log("GiftMsgBox is Nothing. Prefabs/UI/GiftMsgBox");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -300f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}

		Utility.SetTextWithFont(m_This.m_ulTitle, KW.Get("STR_GIFT_RECEIVE"), true, true);
		CGift gift = Gift.m_LastGift;
		if (gift != null)
		{
			Utility.SetTextWithFont(m_This.m_ulName, gift.strName, true, true);
			Utility.SetTextWithFont(m_This.m_ulSender, gift.strSender, true, true);
			Utility.SetTextWithFont(m_This.m_ulCount, "x" + gift.nCount, true, true);
		}
		return m_This;
	}
}
