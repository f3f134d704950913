using UnityEngine;

// 상점 구매 결과: 받은 유닛/아이템/카드/옵션 변경 아이템, 획득 연출(건너뛰기 가능)
public class CpUI_Store_Reward : MonoBehaviour
{
	public UILabel		m_ulTitle;
	public UILabel		m_ulName;
	public UILabel		m_ulGrade;
	public UITexture	m_utIcon;
	public GameObject	m_goEffect;
	public float		m_fEffectTime = 1.0f;

	public eRewardType	m_eType;
	float				m_fEffectEnd;

	public static CpUI_Store_Reward m_This = null;

	public static CpUI_Store_Reward Show(bool bShow, eRewardType eType)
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
			GameObject go = ResourceMgr.Instantiate("UI", "Store_Reward", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_Store_Reward>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Store_Reward is Nothing. Prefabs/UI/Store_Reward");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -300f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		m_This.m_eType = eType;
		m_This.m_fEffectEnd = Time.realtimeSinceStartup + m_This.m_fEffectTime;
		m_This.m_goEffect.SetActive(true);
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulTitle, KW.Get("STR_MESSAGE_27_17"), true, true);
		string strName = string.Empty;
		int nGrade = 0;
		switch (m_eType)
		{
		case eRewardType.Unit:
			if (Store.m_UnitTbl != null)
			{
				strName = Store.m_UnitTbl.aName[(int)Main.m_eLanguage];
				nGrade = (int)Store.m_UnitTbl.grade;
			}
			break;
		case eRewardType.Item:
			if (Store.m_ItemTbl != null)
			{
				strName = Store.m_ItemTbl.aName[(int)Main.m_eLanguage];
				nGrade = Store.m_ItemTbl.nGrade;
			}
			break;
		case eRewardType.Card:
			if (Store.m_CardTbl != null)
			{
				strName = Store.m_CardTbl.aName[(int)Main.m_eLanguage];
				nGrade = Store.m_CardTbl.nGrade;
			}
			break;
		case eRewardType.ItemReOption:
			if (Store.m_ResetItem != null && Store.m_ResetItem.m_Tbl != null)
			{
				strName = Store.m_ResetItem.m_Tbl.aName[(int)Main.m_eLanguage];
				nGrade = Store.m_ResetItem.m_Tbl.nGrade;
			}
			break;
		}
		Utility.SetTextWithFont(m_ulName, strName, true, true);
		Utility.SetTextWithFont(m_ulGrade, "★" + (nGrade + 1), true, true);
	}

	// 연출 중이면 끝내고 true, 끝났으면 false (그때 창을 닫음)
	public static bool UpdateUi_Effect_Skip()
	{
		if (m_This == null || Time.realtimeSinceStartup >= m_This.m_fEffectEnd)
			return false;
		m_This.m_fEffectEnd = 0f;
		m_This.m_goEffect.SetActive(false);
		return true;
	}

	void Update()
	{
		if (m_goEffect.activeSelf && Time.realtimeSinceStartup >= m_fEffectEnd)
			m_goEffect.SetActive(false);
	}
}
