/*
 * Shows the pre-battle comparison between the player's battle-arena parties and those of the
 * selected enemy. Show creates or destroys a single shared instance and builds 5 rows of 6 unit
 * slots per side when it creates one. It then stores the enemy index in BattleArena.m_nEIdx and
 * refreshes in a fixed order: texts, then icons and power, then rank and level labels, then row
 * layout. UpdateUI_Info depends on the enemy power text that UpdateUI writes. Every refresh reads
 * BattleArena.m_aEnemy at m_nEIdx, so that index must be valid before any of them run.
 */
using UnityEngine;

public class CpUI_BattleArena_Preview : MonoBehaviour
{
	public GameObject m_goRootSlot;
	/// <summary>
	/// Row parents, one per party on each side; after UpdateUI_Layout only the first PartyCnt rows
	/// are active.
	/// </summary>
	public GameObject[] m_goAlly = new GameObject[5];
	public GameObject[] m_goEnemy = new GameObject[5];
	/// <summary>
	/// Leader markers per party row, moved onto the leader's icon in UpdateUI.
	/// </summary>
	public GameObject[] m_goAlly_Leader = new GameObject[5];
	public GameObject[] m_goEnemy_Leader = new GameObject[5];
	public GameObject[] m_goAlly_Title = new GameObject[5];
	public GameObject[] m_goEnemy_Title = new GameObject[5];

	public GameObject m_goTop;
	public UISprite m_usTop_Bg;
	public UITexture m_utTop_VS;

	/// <summary>
	/// Slot icons indexed by party * 6 + slot, so 30 entries cover five parties of six. Slot 5 of
	/// each party holds a pet.
	/// </summary>
	public CpUI_UnitIcon[] m_cpAllyIcon = new CpUI_UnitIcon[30];
	public CpUI_UnitIcon[] m_cpEnemyIcon = new CpUI_UnitIcon[30];

	public CpUI_UnitIcon m_cpAlly_Leader = null;
	public CpUI_UnitIcon m_cpEnemy_Leader = null;

	public UILabel m_ulAllyPower = null;
	public UILabel m_ulAllyRank = null;
	public UILabel m_ulAllyLevel = null;
	public UILabel m_ulAllyRank_Title = null;
	public UILabel m_ulAllyPower_Title = null;

	public UILabel m_ulEnemyPower = null;
	public UILabel m_ulEnemyRank = null;
	public UILabel m_ulEnemyLevel = null;
	public UILabel m_ulEnemyRank_Title = null;
	public UILabel m_ulEnemyPower_Title = null;

	public UILabel m_ulBattle = null;

	/// <summary>
	/// Rank class sprites: index 0 is the player, index 1 the enemy.
	/// </summary>
	public UISprite[]	m_usRank = new UISprite[2];

	/// <summary>
	/// The single live preview; Show creates it on demand and clears it when hiding.
	/// </summary>
	public static CpUI_BattleArena_Preview m_This = null;

	public static CpUI_BattleArena_Preview Show(bool bShow, int nValue = -1 )
	{
		// Hiding destroys the preview object and drops the reference, so a later Show(true)
		// rebuilds it from the prefab.
		if( bShow == false )
		{
			if( m_This == null )
			{
				return null;
			}
			
			Destroy( m_This.gameObject );
			m_This = null;
	
			return null;
		}

		// Slots are built only when the preview is created; calling Show(true) on a live preview
		// just refreshes it.
		if(  m_This == null )
		{
			GameObject goRes = ResourceMgr.Instantiate( "UI", "BattleArena_Preview", eLoadType.AssetBundle );
			m_This = goRes.GetComponent<CpUI_BattleArena_Preview>();

			if( m_This == null )
			{
				CpDebug.Log("CpUI_BattleArena_Preview 없음 "+ @"Prefabs/UI/BattleArena_Preview" );
				return null;
			}

			// Slot
			GameObject goSlot = ResourceMgr.Load( "UI", "slot_unit_icon_ba", eLoadType.AssetBundle ) as GameObject;
			// The layer is changed on the loaded slot before cloning, so every clone carries it.
			CpUI_WorldMap.Change_Layers( goSlot.transform, "GUI_TOP_TRAY" );

			// me
			for( int p = 0 ; p < 5 ; p++ )
			{
				for( int u = 0 ; u < 6 ; u++ )
				{
					GameObject goIcon = Instantiate( goSlot ) as GameObject;
					goIcon.transform.parent = m_This.m_goAlly[p].transform;
					goIcon.name = u.ToString();
					// Example: party 2, slot 3 lands at index 3 + 12 = 15.
					m_This.m_cpAllyIcon[u + (6 * p) ] = goIcon.GetComponent<CpUI_UnitIcon>();

					// The sixth slot is drawn at 0.8 scale with its own child offsets. Ally slots
					// 0 to 4 run right from x 0 to 480 in steps of 120, and this slot sits at 597.
					if( u == 5 )
					{
						goIcon.transform.localPosition = new Vector3( (u * 120) - 3, 0, -1 );
						goIcon.transform.localScale = new Vector3( 0.8f, 0.8f, 1.0f );

						m_This.m_cpAllyIcon[u + (6 * p) ].m_Icon.transform.localScale = new Vector3( 100.0f, 102.0f, 1.0f );
						m_This.m_cpAllyIcon[u + (6 * p) ].m_Type.transform.localPosition = new Vector3( -45, 42, -2 );
						m_This.m_cpAllyIcon[u + (6 * p) ].m_Lv.transform.localPosition = new Vector3( 48, -38, -2 );
						m_This.m_cpAllyIcon[u + (6 * p) ].m_Lv.transform.localScale = new Vector3( 26, 26, 1 );
		
						m_This.m_cpAllyIcon[u + (6 * p) ].m_Attribute.transform.localPosition = new Vector3( -64, -55, -2 );
						m_This.m_cpAllyIcon[u + (6 * p) ].m_Grade.transform.localPosition = new Vector3( 0, -68, -2 );
					}
					else
					{
						goIcon.transform.localPosition = new Vector3( (u * 120), 0, -1 );
						goIcon.transform.localScale = new Vector3( 1.0f, 1.0f, 1.0f );
						m_This.m_cpAllyIcon[u + (6 * p) ].m_Icon.transform.localScale = new Vector3( 100.0f, 100.0f, 1.0f );
						m_This.m_cpAllyIcon[u + (6 * p) ].m_Type.transform.localPosition = new Vector3( -38, 35, -2 );
						m_This.m_cpAllyIcon[u + (6 * p) ].m_Lv.transform.localPosition = new Vector3( 47, -38, -2 );
						m_This.m_cpAllyIcon[u + (6 * p) ].m_Lv.transform.localScale = new Vector3( 23, 23, -2 );
		
						m_This.m_cpAllyIcon[u + (6 * p) ].m_Attribute.transform.localPosition = new Vector3( -55, -55,  1 );
						m_This.m_cpAllyIcon[u + (6 * p) ].m_Grade.transform.localScale = new Vector3( 90, 24, 1 );
						m_This.m_cpAllyIcon[u + (6 * p) ].m_Grade.transform.localPosition = new Vector3( 0, -60, -2 );
					}
				}
			}

			// you
			for( int p = 0 ; p < 5 ; p++ )
			{
				for( int u = 0 ; u < 6 ; u++ )
				{
					GameObject goIcon = Instantiate( goSlot ) as GameObject;
					goIcon.transform.parent = m_This.m_goEnemy[p].transform;
					goIcon.name = u.ToString();
					m_This.m_cpEnemyIcon[u + (6 * p) ] = goIcon.GetComponent<CpUI_UnitIcon>();

					// Enemy rows mirror the ally layout: slot 5 sits at x -597, and slots 0 to 4
					// run from -480 up to 0.
					if( u == 5 )
					{
						goIcon.transform.localPosition = new Vector3( -(u * 120) + 3, 0, -1 );
						goIcon.transform.localScale = new Vector3( 0.8f, 0.8f, 1.0f );
		
						m_This.m_cpEnemyIcon[u + (6 * p) ].m_Icon.transform.localScale = new Vector3( 100.0f, 102.0f, 1.0f );
						m_This.m_cpEnemyIcon[u + (6 * p) ].m_Type.transform.localPosition = new Vector3( -45, 42, -2 );
						m_This.m_cpEnemyIcon[u + (6 * p) ].m_Lv.transform.localPosition = new Vector3( 48, -38, -2 );
						m_This.m_cpEnemyIcon[u + (6 * p) ].m_Lv.transform.localScale = new Vector3( 26, 26, 1 );
		
						m_This.m_cpEnemyIcon[u + (6 * p) ].m_Attribute.transform.localPosition = new Vector3( -64, -55, -2 );
						m_This.m_cpEnemyIcon[u + (6 * p) ].m_Grade.transform.localPosition = new Vector3( 0, -68, -2 );
					}
					else
					{
						goIcon.transform.localPosition = new Vector3( -((4 - u) * 120), 0, -1 );
						goIcon.transform.localScale = new Vector3( 1.0f, 1.0f, 1.0f );
		
						m_This.m_cpEnemyIcon[u + (6 * p) ].m_Icon.transform.localScale = new Vector3( 100.0f, 100.0f, 1.0f );
						m_This.m_cpEnemyIcon[u + (6 * p) ].m_Type.transform.localPosition = new Vector3( -38, 35, -2 );
						m_This.m_cpEnemyIcon[u + (6 * p) ].m_Lv.transform.localPosition = new Vector3( 47, -38, -2 );
						m_This.m_cpEnemyIcon[u + (6 * p) ].m_Lv.transform.localScale = new Vector3( 23, 23, -2 );
		
						m_This.m_cpEnemyIcon[u + (6 * p) ].m_Attribute.transform.localPosition = new Vector3( -55, -55, 1 );
						m_This.m_cpEnemyIcon[u + (6 * p) ].m_Grade.transform.localScale = new Vector3( 90, 24, 1 );
						m_This.m_cpEnemyIcon[u + (6 * p) ].m_Grade.transform.localPosition = new Vector3( 0, -60, -2 );
					}
				}
			}
			
			// Attached to the normal UI root at its origin with unit scale.
			goRes.transform.parent = UIMgr.UINormal.transform;			
			goRes.transform.localPosition = Vector3.zero;
			goRes.transform.localScale = Vector3.one;
		}
		

		// The enemy index is stored before the refreshes, because every one of them reads
		// BattleArena.m_aEnemy at this index.
		BattleArena.m_nEIdx = nValue;
		m_This.UpdateUI_KW();
		m_This.UpdateUI();
		m_This.UpdateUI_Info();
		m_This.UpdateUI_Layout();

		return m_This;
	}		

	public void UpdateUI()
	{
		
		float fPower = 0.0f;
		for( int p = 0 ; p < BattleArena.PartyCnt ; p++ )
		{
			// A null party is skipped, and its icons keep their previous state.
			CPartyInfo.CParty cParty = User.aParty[(int)CPartyInfo.eGameType.BATTLE_ARENA][p];
			if( cParty == null )
			{
				continue;
			}

			for( int u = 0 ; u < 6 ; u++ )
			{
				// Keeps the index inside the 30-entry icon array if PartyCnt is greater than five.
				if( u + (p*6) >= m_This.m_cpAllyIcon.Length )
				{
					continue;
				}

				CUnitInfo unitInfo = null;
				// The sixth slot is looked up among pets and the others among units, by serial.
				if( u == 5 )
				{
					unitInfo = User.GetPet( cParty[u].serial );
				}
				else
				{
					unitInfo = User.GetUnit( cParty[u].serial );		
				}

				// A slot whose serial matches no unit or pet is hidden.
				if( unitInfo == null )
				{
					m_This.m_cpAllyIcon[ u + (p*6) ].gameObject.SetActive( false );
					continue;
				}				


				// Icon
				m_cpAllyIcon[ u + (p*6) ].UpdateUI( unitInfo, true, true, true );
				if( cParty[u].bLeader == true )
				{
					m_goAlly_Leader[p].SetActive( true );
					// The marker takes the leader icon's position, offset by -2 on z.
					m_goAlly_Leader[p].transform.localPosition = m_cpAllyIcon[ u + (p*6) ].transform.localPosition + new Vector3( 0, 0, -2 );
				}
				m_cpAllyIcon[ u + (p*6) ].gameObject.SetActive( true );

				// Leader
				if( p == 0 && cParty[u].bLeader == true )
				{
					// Only the first party's leader fills the large leader icon.
					m_cpAlly_Leader.UpdateUI( unitInfo, true, true, true );
				}
				// Pets count toward the total as well.
				fPower += CUnit.Calc_Power( unitInfo );
			}
		}

		// The total is truncated to an int for display, so 1234.9 shows as 1234.
		Utility.SetTextWithFont( m_ulAllyPower, ((int)fPower).ToString(), true );
		
		// Enemy
		fPower = 0.0f;
		for( int p = 0 ; p < BattleArena.PartyCnt ; p++ )
		{
		        // The same enemy entry is read for every party; p selects the party within it.
		        CBAUserInfo info = BattleArena.m_aEnemy[ BattleArena.m_nEIdx ];	    
			for( int u = 0 ; u < 6 ; u++ )
			{
				if( u + (p*6) >= m_cpEnemyIcon.Length )
				{
					continue;
				}

				// A unit with no table entry marks an empty enemy slot, which is hidden.
				if( info.m_Party[p][u].unit.tbl == null )
				{
					m_cpEnemyIcon[ u + (p*6) ].gameObject.SetActive( false );
				}
				else
				{
					fPower += CUnit.Calc_Power( info.m_Party[p][u].unit );
					m_cpEnemyIcon[ u + (p*6) ].UpdateUI( info.m_Party[p][u].unit, true, true, true );

					if( info.m_Party[p][u].bLeader == true )
					{
						m_goEnemy_Leader[p].SetActive( true );
						m_goEnemy_Leader[p].transform.localPosition = m_cpEnemyIcon[ u + (p*6) ].transform.localPosition + new Vector3( 0, 0, -2 );
					}

					if( p == 0 && info.m_Party[p][u].bLeader == true )
					{
						m_cpEnemy_Leader.UpdateUI( info.m_Party[p][u].unit, true, true, true );
					}
				}
			}
		}

		Utility.SetTextWithFont( m_ulEnemyPower, ((int)fPower).ToString(), true );

		// Each side's rank number is mapped to an arena class and then to a sprite name.
		eBA_Class eClass = BattleArena.GetArenaClass( User.BattleArenaData.nRanking );
		string strSName = BattleArena.GetArenaClassSpriteName( eClass );
		m_usRank[0].spriteName = strSName;

		eClass = BattleArena.GetArenaClass( BattleArena.m_aEnemy[ BattleArena.m_nEIdx ].nRank );
		strSName = BattleArena.GetArenaClassSpriteName( eClass );
		m_usRank[1].spriteName = strSName;
        }
	
	public void UpdateUI_Info()
	{
		// A ranking of 0 is shown as a dash instead of a number.
		if( User.BattleArenaData.nRanking == 0 )
		{
			Utility.SetTextWithFont( m_ulAllyRank, "-", true );
		}
		else
		{
			Utility.SetTextWithFont( m_ulAllyRank, User.BattleArenaData.nRanking.ToString(), true );
		}
		Utility.SetTextWithFont( m_ulEnemyRank, BattleArena.m_aEnemy[ BattleArena.m_nEIdx ].nRank.ToString(), true );


		string strLevelName = "Lv."+ (User.data.byLevel).ToString() +" "+ User.data.chName;
		Utility.SetTextWithFont( m_ulAllyLevel, strLevelName, false );

		strLevelName = "Lv."+ BattleArena.m_aEnemy[ BattleArena.m_nEIdx ].nLv.ToString() +" "+ BattleArena.m_aEnemy[ BattleArena.m_nEIdx ].strName;
		Utility.SetTextWithFont( m_ulEnemyLevel, strLevelName, false );
		
		// The ally rank sits to the right of its title, at title x plus 30 per unit of relative
		// width plus 10. A title at x 100 with relative width 4 puts the rank at 230.
		float fPosX = m_ulAllyRank_Title.transform.localPosition.x + (m_ulAllyRank_Title.relativeSize.x * 30) + 10;
		Vector3 pos = m_ulAllyRank.transform.localPosition;
		m_ulAllyRank.transform.localPosition = new Vector3( fPosX, pos.y, pos.z );
		
		// The enemy title sits to the left of its rank, at rank x minus 60 per unit of relative
		// width. A rank at x 500 with relative width 3 puts the title at 320.
		fPosX = m_ulEnemyRank.transform.localPosition.x - (m_ulEnemyRank.relativeSize.x * 60);
		pos = m_ulEnemyRank_Title.transform.localPosition;
		m_ulEnemyRank_Title.transform.localPosition = new Vector3( fPosX, pos.y, pos.z );

		// The enemy power title moves only when UpdateUI has written a power other than "0", which
		// is why Show calls UpdateUI first.
		if( m_ulEnemyPower.text != "0" )
		{
			fPosX = m_ulEnemyPower.transform.localPosition.x - (m_ulEnemyPower.relativeSize.x * 60);
			pos = m_ulEnemyPower_Title.transform.localPosition;
		        m_ulEnemyPower_Title.transform.localPosition = new Vector3( fPosX, pos.y, pos.z );
		}
	}
	
	public void UpdateUI_Layout()
	{
		for( int p = 0 ; p < 5 ; p++ )
		{
		    // Rows beyond PartyCnt are hidden. With PartyCnt 3, rows 0 to 2 show and rows 3 and 4
		    // are hidden.
		    if( p < BattleArena.PartyCnt )
		    {
			    m_goAlly[p].SetActive( true );
			    m_goEnemy[p].SetActive( true );
			    m_goAlly_Title[p].SetActive( true );
			    m_goEnemy_Title[p].SetActive( true );
		    }
		    else
		    {
			    m_goAlly[p].SetActive( false );
			    m_goEnemy[p].SetActive( false );
			    m_goAlly_Title[p].SetActive( false );
			    m_goEnemy_Title[p].SetActive( false );
		    }
		}
		
		// With fewer than four parties the header sits lower and taller with a larger VS image,
		// and the slots stay at the root origin. With four or more, the header rises to y 118, it
		// and the VS image shrink, and the slots are lifted by 50.
		if( BattleArena.PartyCnt < 4 )
		{
			m_goTop.transform.localPosition = new Vector3( 0.0f, 90.0f, 0.0f );
			m_usTop_Bg.transform.localScale = new Vector3( 1250.0f, 160.0f, 1.0f );
			m_utTop_VS.transform.localScale = new Vector3( 170.0f, 170.0f, 1.0f );
		
			m_goRootSlot.gameObject.transform.localPosition = new Vector3( 0.0f, 0.0f, 0.0f );	
		}
		else
		{
			m_goTop.transform.localPosition = new Vector3( 0.0f, 118.0f, 0.0f );
			m_usTop_Bg.transform.localScale = new Vector3( 1250.0f, 130.0f, 1.0f );
			m_utTop_VS.transform.localScale = new Vector3( 140.0f, 140.0f, 1.0f );
			
			m_goRootSlot.gameObject.transform.localPosition = new Vector3( 0.0f, 50.0f, 0.0f );
		}
	}

	public void UpdateUI_KW( )
	{
		Utility.SetTextWithFont(m_ulBattle, KW.Get("STR_ED_BATTLESTART"), true );

		// Both rank titles use the same localized key.
		Utility.SetTextWithFont(m_ulAllyRank_Title, KW.Get("STR_MESSAGE_22"), true );
		Utility.SetTextWithFont(m_ulEnemyRank_Title, KW.Get("STR_MESSAGE_22"), true );
	}
}
