using UnityEngine;

// 오프닝 연출 화면 (Prefabs/UI/Openning): 계정을 만든 뒤 보인다. 건너뛰기 버튼은 CpCmd "SkipOpening".
public class CpUI_Openning : MonoBehaviour
{
	public static CpUI_Openning m_This = null;

	public static CpUI_Openning Show(bool bShow)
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
			GameObject go = ResourceMgr.Instantiate("UI", "Openning");
			if (go == null)
				return null;

			m_This = go.GetComponent<CpUI_Openning>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Openning 없음 Prefabs/UI/Openning");
				Destroy(go);
				return null;
			}

			go.transform.parent = UIMgr.UITop.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -100f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}

		return m_This;
	}

	public static void Skip()
	{
		Show(false);
	}
}
