using UnityEngine;

// 패키지 팝업: Package.m_PackageData 의 상품, 구매 버튼(eCmd.UseStore), 닫기(eCmd.ClosePackage)
public class CpUI_Package : MonoBehaviour
{
	public UILabel		m_ulName;
	public UILabel		m_ulDesc;
	public UILabel		m_ulCost;
	public UITexture	m_utIcon;

	public static CpUI_Package m_This = null;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Package Show(bool bShow)
	{
		if (bShow == false)
		{
			if (m_This != null)
			{
				GameObject.Destroy(m_This.gameObject);
				m_This = null;
			}
			Package.m_CpUI_Package = null;
			return null;
		}

		CStoreData tbl = Package.m_PackageData.tbl;
		if (tbl == null)
			return null;

		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "Package", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_Package>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Package is Nothing. Prefabs/UI/Package");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -300f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		Store.m_StoreData = tbl;
		Utility.SetTextWithFont(m_This.m_ulName, tbl.Name[(int)Main.m_eLanguage], true, true);
		Utility.SetTextWithFont(m_This.m_ulDesc, tbl.Desc[(int)Main.m_eLanguage], true, true);
		Utility.SetTextWithFont(m_This.m_ulCost, tbl.fCost.ToString(), true, true);
		CpTweenCmd.Texture(m_This.m_utIcon.gameObject, "UITexture_Store", tbl.IconCode, 0.0f, false);
		return m_This;
	}
}
