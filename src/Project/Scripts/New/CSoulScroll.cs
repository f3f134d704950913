/*
 * Keeps a soul scroll's data, five equipped items and a table of 117 summed continuous effects.
 * UpdateAbility clears that table and adds each valid item's options to it through
 * ApplyContEffect. It also counts equipped items that share a set table, using the static
 * m_aTempSetItemCheck scratch array, and then adds set bonuses. Initialize creates that array, so
 * it must run before any UpdateAbility call, and every instance shares it.
 */
using UnityEngine;
using NETWORK.Protocol;

public class CSoulScroll
{
	public SOUL_SCROLL_DATA m_Data;

	/// <summary>
	/// Indexed by eContEff value, so each effect type has one slot that ApplyContEffect adds into.
	/// </summary>
	public CONT_EFFECT[]		m_aContEffect;
	public CItem[]				m_aEquip;

	/// <summary>
	/// Each slot pairs a set table with the number of equipped items that reference it;
	/// UpdateAbility resets it at the start of each call.
	/// </summary>
	public static SET_ITEM_TBL_INFO[]	m_aTempSetItemCheck;

	//=====================================================================================
	// Constructor
	//=====================================================================================
	public CSoulScroll()
	{
		m_Data = new SOUL_SCROLL_DATA( true );
		m_aContEffect = new CONT_EFFECT[117];
		m_aEquip = new CItem[5];
		for ( int i=0 ; i<5 ; ++i )
		{
			m_aEquip[i] = new CItem();
			m_aEquip[i].Init();
		}
	}
	
	//=====================================================================================
	// Initilaize
	//=====================================================================================
	//static	Init
	public static void	Initialize()
	{
		m_aTempSetItemCheck = new SET_ITEM_TBL_INFO[5];
		
		for ( int i=0 ; i<5 ; ++i )
		{
			m_aTempSetItemCheck[i] = default(SET_ITEM_TBL_INFO);
		}
	}

	//=====================================================================================
	// Method
	//=====================================================================================
	public void Copy( CSoulScroll scroll )
	{
		if ( scroll == null )		{ return; }
		
		m_Data.Copy(scroll.m_Data);
		// Loops over the source's equip length; both arrays come from the constructor with five
		// entries.
		for ( int i=0 ; i<scroll.m_aEquip.Length ; ++i )
		{
			m_aEquip[i].Copy( scroll.m_aEquip[i] );
		}
	}
	
	//=====================================================================================
	// Method
	//=====================================================================================
	public void UpdateAbility()
	{
		// Clearing first stops repeated calls from summing on top of earlier results.
		for ( int i=0 ; i<m_aContEffect.Length ; ++i )
		{
			m_aContEffect[i].Init();
		}
		
		// Soulscroll Set Item Create Check
		for ( int i=0 ; i<5 ; ++i )
		{
			m_aTempSetItemCheck[i].tbl = null;
			m_aTempSetItemCheck[i].nSetCnt = 0;
		}

		// Main Option
		for ( int i=0 ; i<5 ; ++i )
		{
			CItem item = m_aEquip[i];
			if ( !item.IsValid() )				{ continue; }

			// Soulscroll Set Item
			if ( item.m_SetTbl != null )
			{
				for ( int j=0 ; j<5 ; ++j )
				{
					// Set tables are matched by reference, and a new table takes the first empty
					// slot; five items and five slots mean every table finds a slot.
					if ( object.ReferenceEquals( m_aTempSetItemCheck[j].tbl, item.m_SetTbl ) )
					{
						m_aTempSetItemCheck[j].nSetCnt++;
						break; // Already applied.
					}
					else if ( m_aTempSetItemCheck[j].tbl == null )
					{
						m_aTempSetItemCheck[j].tbl = item.m_SetTbl;
						m_aTempSetItemCheck[j].nSetCnt++;
						break; // Not applied yet. Apply.
					}
				}
			}


			// 패시브 스킬은 적용x(장비만 적용) , 서버랑 동일하게 맞춤
			for ( int j=0 ; j<Def.ITEM_OPTION_CNT ; ++j )
			{
				if ( item.m_aOption[j].eEffect != eContEff.ImmuneSkill )
				{
					ApplyContEffect( item.m_aOption[j] );
				}
			}
		}

		// Check Set Item Number
		for ( int i=0 ; i<5 ; ++i )
		{
			if ( m_aTempSetItemCheck[i].tbl == null )					{ continue; }
			if ( m_aTempSetItemCheck[i].nSetCnt <= 1 )					{ continue; }
			if ( m_aTempSetItemCheck[i].nSetCnt > 5 )	{ continue; }
			
			// Apply Set Item Option - Soulscroll
			int nMaxEffectCnt = m_aTempSetItemCheck[i].nSetCnt - 1;
			for ( int j=0 ; j<nMaxEffectCnt ; ++j )
			{
				// 패시브 스킬은 적용x(장비만 적용) , 서버랑 동일하게 맞춤
				if ( m_aTempSetItemCheck[i].tbl.EffData[j].eEffect != eContEff.ImmuneSkill )
				{
					ApplyContEffect( m_aTempSetItemCheck[i].tbl.EffData[j] );
				}
			}
		}
	}
	
	
	//=========================================================================================
	// Method
	//=========================================================================================
	public void ApplyContEffect( CONT_EFFECT contEffect )
	{
		// Keeps the index within the 117-slot table.
		if ( (int)contEffect.eEffect < 0 )	{ return; }
		if ( (int)contEffect.eEffect >= 117 )	{ return; }

		m_aContEffect[(int)contEffect.eEffect].bActive = true;
		m_aContEffect[(int)contEffect.eEffect].eEffect = contEffect.eEffect;
		// Add and multiplier values sum across sources, while bActive, eEffect, fFunc and
		// strFunction keep the last applied source's values.
		m_aContEffect[(int)contEffect.eEffect].fAddValue += contEffect.fAddValue;
		m_aContEffect[(int)contEffect.eEffect].fMultiValue += contEffect.fMultiValue;
		m_aContEffect[(int)contEffect.eEffect].fFunc = contEffect.fFunc;
		m_aContEffect[(int)contEffect.eEffect].strFunction = contEffect.strFunction;
	}
}
