using System.Text;
using UnityEngine;

// VIP 혜택 요약 팝업: 내 등급까지 쌓인 혜택
public class CpUI_VipBuffMsg : MonoBehaviour
{
	public UILabel		m_ulBuff;

	public static CpUI_VipBuffMsg m_This = null;

	public static CpUI_VipBuffMsg Show(bool bShow)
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
			GameObject go = ResourceMgr.Instantiate("UI", "VipBuffMsg", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_VipBuffMsg>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_VipBuffMsg is Nothing. Prefabs/UI/VipBuffMsg");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -300f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < User.data.nVipGrade; ++i)
		{
			var tbl = VipTbl.GetData((ushort)(i + 1));
			if (tbl == null)
				break;
			for (int j = 0; j < tbl.aBenefit.Length; ++j)
				if (tbl.aBenefit[j].fValue != 0)
					sb.AppendLine("VIP " + (i + 1) + " : " + tbl.aBenefit[j].fValue);
		}
		Utility.SetTextWithFont(m_This.m_ulBuff, sb.ToString(), false, true);
		return m_This;
	}
}
