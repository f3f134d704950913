using UnityEngine;

// 유닛 아이콘: 얼굴, 종류, 레벨, 속성, 등급, 초월, 강화.
public class CpUI_UnitIcon : MonoBehaviour
{
	public UITexture	m_Icon;
	public UISprite		m_Type;
	public UILabel		m_Lv;
	public UISprite		m_Attribute;
	public UISprite		m_Grade;
	public UISprite		m_usTrans;
	public UILabel		m_ulEnchant;

	public void UpdateUI(string strIcon, eGrade grade, eAttribute attribute, int nLevel, int nEnchant)
	{
		CpTweenCmd.Texture(m_Icon.gameObject, "UITexture_Icon_Unit", strIcon, 0.0f, false, eShader.Alpha);
		m_Grade.spriteName = "Icon_Grade_" + ((int)grade).ToString();
		m_Attribute.spriteName = "Icon_Attribute_" + attribute.ToString();
		m_Lv.text = "Lv." + nLevel.ToString();
		m_ulEnchant.gameObject.SetActive(nEnchant > 0);
		m_ulEnchant.text = "+" + nEnchant.ToString();
	}

	// 보유 유닛
	public void UpdateUI(CUnitInfo unit, bool bShowLv, bool bShowGrade, bool bShowAttribute)
	{
		bool bValid = unit != null && unit.IsValid();
		m_Icon.gameObject.SetActive(bValid);
		m_Type.gameObject.SetActive(bValid);
		m_Lv.gameObject.SetActive(bValid && bShowLv);
		m_Grade.gameObject.SetActive(bValid && bShowGrade);
		m_Attribute.gameObject.SetActive(bValid && bShowAttribute);
		if (bValid == false)
			return;

		UpdateUI(unit.tbl.IconCode, unit.tbl.grade, unit.tbl.attribute, unit.data.byLevel, 0);
		m_Type.spriteName = "Img_UnitType_" + unit.tbl.classType.ToString();
	}

	// 표의 유닛 (레벨 없음)
	public void UpdateUI(CUnitData tbl, bool bShowLv)
	{
		m_Icon.gameObject.SetActive(tbl != null);
		m_Lv.gameObject.SetActive(tbl != null && bShowLv);
		if (tbl == null)
			return;

		UpdateUI(tbl.IconCode, tbl.grade, tbl.attribute, 1, 0);
		m_Type.spriteName = "Img_UnitType_" + tbl.classType.ToString();
	}
}
