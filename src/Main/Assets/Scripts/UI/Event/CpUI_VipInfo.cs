using UnityEngine;

// VIP 창: 내 등급/경험치, 보고 있는 등급(VipInfo.m_nShowGrade)의 혜택
public class CpUI_VipInfo : MonoBehaviour
{
	public UILabel		m_ulMyGrade;
	public UILabel		m_ulExp;
	public UILabel		m_ulShowGrade;
	public UILabel[]	m_aBenefit = new UILabel[Def.VIP_BENEFIT_SIZE];

	public static CpUI_VipInfo m_This = null;

	public static CpUI_VipInfo Show(bool bShow, int nState = 0)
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
			GameObject go = ResourceMgr.Instantiate("UI", "VipInfo", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_VipInfo>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_VipInfo is Nothing. Prefabs/UI/VipInfo");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -100f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		VipInfo.m_nShowGrade = Mathf.Max(1, User.data.nVipGrade);
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulMyGrade, "VIP " + User.data.nVipGrade, true, true);
		Utility.SetTextWithFont(m_ulExp, User.data.fVipExp.ToString(), true, true);
		Utility.SetTextWithFont(m_ulShowGrade, "VIP " + VipInfo.m_nShowGrade, true, true);
		var tbl = VipTbl.GetData((ushort)VipInfo.m_nShowGrade);
		for (int i = 0; i < m_aBenefit.Length; ++i)
			Utility.SetTextWithFont(m_aBenefit[i], tbl == null ? string.Empty : tbl.aBenefit[i].fValue.ToString(), true, true);
	}
}
