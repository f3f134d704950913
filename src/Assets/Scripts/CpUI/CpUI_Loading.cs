using UnityEngine;

// 로딩 화면 (Prefabs/UI/Loading): 씬을 바꾸는 동안 덮는다. 씬 전환의 UI 지우기에도 남는다(UITop).
// nType: 배경 (0 보통, 1 처음/전투), bShowGage: 진행 게이지 (전투 준비 단계가 채운다).
public class CpUI_Loading : MonoBehaviour
{
	public static CpUI_Loading m_This = null;

	public GameObject[]	m_aBg = new GameObject[2];
	public UISprite		m_usGage;

	public static CpUI_Loading Show(bool bShow, int nType, bool bShowGage)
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
			GameObject go = ResourceMgr.Instantiate("UI", "Loading");
			if (go == null)
				return null;

			m_This = go.GetComponent<CpUI_Loading>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Loading 없음 Prefabs/UI/Loading");
				Destroy(go);
				return null;
			}

			go.transform.parent = UIMgr.UITop.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -250f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}

		for (int i = 0; i < m_This.m_aBg.Length; ++i)
			m_This.m_aBg[i].SetActive(i == nType);

		m_This.m_usGage.fillAmount = 0.0f;
		m_This.m_usGage.gameObject.SetActive(bShowGage);
		return m_This;
	}
}
