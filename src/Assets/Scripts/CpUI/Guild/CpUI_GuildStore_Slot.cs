/*
 * Fills one guild store slot from a CStoreData row. It sets the localized name and cost, then a
 * lock with the required guild points when the player's guild points fall short. It then sets the
 * grade, attribute, type and icon according to the reward type. Attribute, AttackType and Grade
 * turn enum values into sprite names and return an empty string for any value they do not list.
 * Early returns leave the rest of the slot as it was.
 */
#pragma warning disable 0168

using System;
using UnityEngine;
//using DRIVE;
using NETWORK.Protocol;

public class CpUI_GuildStore_Slot : MonoBehaviour
{
	public UILabel     m_ulName;
	public UISprite    m_usGrade;
	public UISprite    m_usAttr;
	public UISprite    m_usType;
	public UISprite    m_uslock;
	public UITexture   m_utIcon;
	public UISprite    m_usCoin;
	public UILabel     m_ulCost;
	public GameObject  m_goLock;
	public UILabel     m_ulCount;
	public UILabel     m_ulGuildPoint;
	
	// Function //////////////////////////////////////////////////////////////////
	public void Update_Slot(CStoreData tbl)
	{
		// The name array is indexed by the current language cast to int.
		Utility.SetTextWithFont(m_ulName, tbl.Name[(int)Main.m_eLanguage], true, true);
		
		//cost 는 가격 이다.
		Utility.SetTextWithFont(m_ulCost, tbl.fCost.ToString(), true, true);
		
		NETWORK.Protocol.GUILD_MEMBER_DATA  mydata = Guild.GetMyGuildInfo();
		
		// Without the player's guild info, the method stops before the lock and icon are updated.
		if(mydata == null)
		    return;
		
		else if(tbl.nGuildPoint > mydata.nGuildPoint)
		{
			// For example, a row needing 500 points while the player has 300 shows the lock and
			// writes 500. When unlocked, the points label is left untouched.
			m_goLock.SetActive(true);
		    Utility.SetTextWithFont(m_ulGuildPoint, tbl.nGuildPoint.ToString(), true, true);
		}
		else
		{
			m_goLock.SetActive(false);			
		}
		
	////////////////////////// Icon , Grade , Attribute 
		switch((eRewardType)tbl.itemType)
		{
		    // Units are looked up in UnitTbl by GachaCode and never show a count.
		    case eRewardType.Unit:
			{
				//유닛 일때만
				m_usAttr.gameObject.SetActive(true);
				m_usType.gameObject.SetActive(true);
				
				CUnitData unit = UnitTbl.GetData(tbl.GachaCode);

				// A missing unit returns after the attribute and type sprites were turned on,
				// leaving the old sprite names and icon.
				if(unit == null)
					return;

				m_usAttr.spriteName = Attribute(unit.attribute);
				m_usType.spriteName = AttackType(unit.classType);
				m_usGrade.spriteName = Grade(unit.grade);
				
				m_ulCount.gameObject.SetActive(false);
				
				CpTweenCmd.Texture(m_utIcon.gameObject, "UITexture_Icon_Unit", tbl.IconCode, 0.0f, false, eShader.Alpha);
				break;
			}
		    // Item and Card rewards share the ItemTbl lookup. Reward types not listed change
		    // nothing in this section.
		    case eRewardType.Item:
		    case eRewardType.Card:
			{
				//치장 일 때만
				m_usAttr.gameObject.SetActive(false);
				m_usType.gameObject.SetActive(false);
				
				CItemData Item = ItemTbl.GetData(tbl.GachaCode);
				
				if(Item == null)
					return;
				
				// Only stackable items, those with nOverlap not 0, show the count label, though
				// its text is written either way.
				if(Item.nOverlap == 0)
				{
					m_ulCount.gameObject.SetActive(false);
				}
				else
				{
					m_ulCount.gameObject.SetActive(true);
				}
				
				m_usGrade.spriteName = Grade((eGrade)Item.nGrade);
				
				// The int cast truncates fValue, so 2.9 becomes "2".
				Utility.SetTextWithFont(m_ulCount,((int)tbl.fValue).ToString(), true, true);
				
				CpTweenCmd.Texture(m_utIcon.gameObject, "UITexture_Icon_Item", tbl.IconCode, 0.0f, false, eShader.Alpha);
				break;
			}
		}		
	}

	/// <summary>
	/// Earth, Fire, Water, Tree and Iron map to large material sprites; other values give an empty
	/// string.
	/// </summary>
	public string  Attribute(eAttribute attribute)
	{
		switch(attribute)
		{
			case eAttribute.Earth:  return "Img_Material_Earth_L"; 
			case eAttribute.Fire :  return "Img_Material_Fire_L";  
			case eAttribute.Water:  return "Img_Material_Watre_L"; 
			case eAttribute.Tree :  return "Img_Material_Tree_L";  
			case eAttribute.Iron :  return "Img_Material_Iron_L";  
		}
		return string.Empty;
	}

	/// <summary>
	/// Maps each class type to a small unit type sprite.
	/// </summary>
	public string  AttackType(eClassType classType)
	{
		switch(classType)
		{
			case eClassType.Attacker:   return "Img_UnitType_Dealer_s"; 
			case eClassType.Defencer:   return "Img_UnitType_Tanker_s"; 
			case eClassType.Mage    :   return "Img_UnitType_Supporter_s"; 
			case eClassType.Supporter:  return "Img_UnitType_Healer_s"; 
		}
		return string.Empty;
	}

	/// <summary>
	/// Normal through Legend map to Img_RN_Star_01 through Img_RN_Star_06.
	/// </summary>
	public string  Grade(eGrade grade)
	{
		switch(grade)
		{
			case eGrade.Normal: return "Img_RN_Star_01"; 
			case eGrade.Magic:  return "Img_RN_Star_02"; 
			case eGrade.Rare:   return "Img_RN_Star_03"; 
			case eGrade.Master: return "Img_RN_Star_04"; 
			case eGrade.Unique: return "Img_RN_Star_05"; 
			case eGrade.Legend: return "Img_RN_Star_06"; 
		}
		return string.Empty;
	}    
}
