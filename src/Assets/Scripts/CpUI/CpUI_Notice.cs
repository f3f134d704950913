using UnityEngine;

// 공지 화면. 공지 종류: 점검 시간 자동 공지(Auto), 운영자 공지(Manual).
// (Prefabs/UI/Notice) 화면 맨 위에 띄우고, 누르면 닫힌다.
public class CpUI_Notice : MonoBehaviour
{
	public enum eNoticeType
	{
		Auto,
		Manual,
	}

	public static CpUI_Notice m_This = null;

	public UILabel m_ulMsg;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Notice Show(bool bShow, string strMsg)
	{
		if (bShow == false)
		{
			if (m_This == null)
				return null;

			Destroy(m_This.gameObject);
			m_This = null;
			return null;
		}

		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "Notice");
			if (go == null)
				return null;

			m_This = go.GetComponent<CpUI_Notice>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Notice 없음 Prefabs/UI/Notice");
				Destroy(go);
				return null;
			}

			go.transform.parent = UIMgr.UITop.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -200f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}

		Utility.SetTextWithFont(m_This.m_ulMsg, strMsg);
		return m_This;
	}

	void OnClick()
	{
		Show(false, string.Empty);
	}
}
