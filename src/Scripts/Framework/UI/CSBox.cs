using UnityEngine;

// "준비 중(Coming soon)" 박스 (Prefabs/UI/CSBox). 닫기 버튼은 CpCmd "CloseComingSoonBox".
public class CSBox : MonoBehaviour
{
	public static CSBox m_This = null;

	public UILabel m_ulMsg;

	// str 이 비었으면 프리팹의 기본 문구 그대로
	public static void Open(string str)
	{
		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "CSBox");
			if (go == null)
				return;

			m_This = go.GetComponent<CSBox>();
			if (m_This == null)
			{
				CpDebug.Log("CSBox 없음 Prefabs/UI/CSBox");
				Destroy(go);
				return;
			}

			go.transform.parent = UIMgr.UITop.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -190f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}

		if (string.IsNullOrEmpty(str) == false)
			Utility.SetTextWithFont(m_This.m_ulMsg, str);
	}

	public static void Close()
	{
		if (m_This == null)
			return;

		Destroy(m_This.gameObject);
		m_This = null;
	}
}
