/*
 * Fills one battle-arena user entry from a CBAUserInfo. UpdateUI first writes localized titles
 * through UpdateUI_KW, then totals the power of every unit in the user's parties and shows the
 * first party's leader icon along with the name, rank and power texts. An entry with no level or
 * no name is hidden. UpdateUI_LabelPos places labels relative to one another, using the positions
 * and texts already set.
 */
using UnityEngine;

public class CpUI_BattleArena_PartyInfo : MonoBehaviour
{
	public CpUI_UnitIcon	m_cpParty = null;

	public UILabel m_ulName = null;

	public UILabel m_ulRank_Title = null;
	public UILabel m_ulRank_Value = null;
	public UILabel m_ulRank_ValueTitle = null;
	public UILabel m_ulPower = null;
	public UILabel m_ulPowerValue = null;

	public UILabel	m_ulBtn = null;
	public UISprite	m_usBtn = null;

	public GameObject		m_goBattleBtn = null;

#region Public
	public void UpdateUI_KW( )
	{
		Utility.SetTextWithFont(m_ulBtn, KW.Get("STR_BA_CHALLENGE"), true );
		Utility.SetTextWithFont(m_ulRank_Title, KW.Get("STR_BA_RANK01"), true );
		Utility.SetTextWithFont(m_ulRank_ValueTitle, KW.Get("STR_MESSAGE_22"), true );
		
		Utility.SetTextWithFont(m_ulPower, KW.Get("STR_POWER_00"), true );
	}
	
	public void UpdateUI( CBAUserInfo info )
	{
		UpdateUI_KW();
		
		float fPower = 0.0f;
		// Sums Calc_Power over all PartyCnt parties at six slots each. A slot whose unit has no
		// table entry counts as empty and adds nothing.
		for( int p = 0 ; p < BattleArena.PartyCnt ; p++ )
		{
			for( int u = 0 ; u < 6 ; u++ )
			{
				if( info.m_Party[p][u].unit.tbl == null )
				{
					continue;
				}
				
				fPower += CUnit.Calc_Power( info.m_Party[p][u].unit );
			}
		}

		if( info.m_Party[0].Leader != null )
		{
			m_cpParty.UpdateUI( info.m_Party[0].Leader, true, true, true );
			m_cpParty.gameObject.SetActive( true );
		}
		else
		{
			m_cpParty.gameObject.SetActive( false );
		}

		// The button uses the grey box sprite whenever Check_InitBtn returns true for the CNT init
		// type.
		if( BattleArena.Check_InitBtn(BattleArena.eInitType.CNT) == true )
		{
			m_usBtn.spriteName = "Img_Box00_Gray";
		}
		else
		{
			m_usBtn.spriteName = "Btn_RN02";
		}

		string strName = "Lv."+ info.nLv.ToString() +" "+ info.strName;
		Utility.SetTextWithFont( m_ulName, strName, false );
		CpLabel.ResizeLabel( m_ulName, 0.0f );

		// The literal "POWER" replaces the localized title that UpdateUI_KW wrote to this label.
		Utility.SetTextWithFont( m_ulPower, "POWER", true );
		// Power is shown as the raw float text, with no rounding.
		Utility.SetTextWithFont( m_ulPowerValue, fPower.ToString(), true );

	    	Utility.SetTextWithFont( m_ulRank_Value, info.nRank.ToString(), true );

		// Level 0 or an empty name marks an unfilled entry. Its labels, button and leader icon are
		// hidden, overriding the leader activation above.
		if( info.nLv == 0 || info.strName.Length == 0 )
		{
			m_ulName.gameObject.SetActive( false );

			m_ulPower.gameObject.SetActive( false );
			m_ulPowerValue.gameObject.SetActive( false );
			m_ulRank_Value.gameObject.SetActive( false );
			m_ulRank_Title.gameObject.SetActive( false );
			m_usBtn.gameObject.SetActive( false );
			m_ulBtn.gameObject.SetActive( false );

			m_cpParty.gameObject.SetActive( false );
		}
		else
		{
			m_ulName.gameObject.SetActive( true );

			m_ulPower.gameObject.SetActive( true );
			m_ulPowerValue.gameObject.SetActive( true );
			m_ulRank_Value.gameObject.SetActive( true );
			m_ulRank_Title.gameObject.SetActive( true );
			m_usBtn.gameObject.SetActive( true );
			m_ulBtn.gameObject.SetActive( true );
			
			m_cpParty.gameObject.SetActive( true );
		}
	}
	
	public void UpdateUI_LabelPos()
	{
		// Placement is chained: the rank value is placed from the title, then the value title from
		// the value just placed, so the order of these calls matters.
		CpLabel.SetLabelPos_Auto( CpLabel.eSortType.LEFT, m_ulRank_Title, m_ulRank_Value, 10.0f );
		CpLabel.SetLabelPos_Auto( CpLabel.eSortType.LEFT, m_ulRank_Value, m_ulRank_ValueTitle, 4.0f );
		CpLabel.SetLabelPos_Auto( CpLabel.eSortType.RIGHT, m_ulPowerValue, m_ulPower, 10.0f );
	}
#endregion

}
