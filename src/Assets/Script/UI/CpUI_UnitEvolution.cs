/*
 * Drives one shared upgrade screen for three flows (evolution, awakening and change), for units
 * and, in part, for pets. Show creates or destroys a single instance held in m_This and stores the
 * requested state in the static UIState, then UpdateUI rebuilds the screen: tab highlights,
 * material-slot layout, the state-specific panel (cost label, material slots, result preview) and
 * finally localized labels. Selections are read from and written to static fields on
 * UnitEvolution: base and material serials, unit type, evolution table and the result unit. Update
 * runs a short frame-by-frame sequence through the static m_nStep that blocks input, plays sounds
 * and reopens the screen in the matching result state, which spawns a 3D preview through
 * UpdateUI_UnitRes.
 */
using UnityEngine;
using NETWORK;
using NETWORK.Protocol;
using System.Text;
 
/// <summary>
/// At most one instance exists at a time, and it is reachable through m_This while shown.
/// </summary>
public class CpUI_UnitEvolution : MonoBehaviour
{
	//----------------------------------------------------------------------
	#region 상태
	public static CpUI_UnitEvolution m_This = null;
	/// <summary>
	/// Four groups of four states, one group per flow, in the order BaseUnit, Material, Result,
	/// Default. Each group's BaseUnit value is a multiple of four (0, 4, 8), and CNT is 12. The
	/// result-state code relies on that spacing, so adding or reordering members shifts those
	/// values.
	/// </summary>
	public enum eState : int
	{
		Evolution_BaseUnit	= 0,
		Evolution_Material	,
		Evolution_Result	,
		Evolution_Default	,
		Awaken_BaseUnit		,
		Awaken_Material		,
		Awaken_Result		,
		Awaken_Default		,
		Change_BaseUnit		,
		Change_Material		,
		Change_Result		,
		Change_Default		,
		CNT					,
	}
	/// <summary>
	/// Being static, this survives the instance being destroyed. Hiding resets it to
	/// Evolution_BaseUnit, and Update reads it to pick which result state to show.
	/// </summary>
	public static eState UIState = eState.Evolution_BaseUnit;
	#endregion
	//----------------------------------------------------------------------

	// Top
	public CpUI_TooltipUnitEvolution m_SelectUnit = null;		// 선택 유닛
	/// <summary>
	/// Preview of the upgraded unit. It is hidden whenever no result table entry, no material item
	/// or no base unit is available.
	/// </summary>
	public CpUI_TooltipUnitEvolution m_ResultUnit = null;		// 진화 결과 유닛

	// Mid_Base
	public GameObject m_UIBaseUnit_Root = null;
	/// <summary>
	/// Material panel, visible in the base states and hidden in the Result and Default states.
	/// </summary>
	public GameObject m_Material		= null;
	/// <summary>
	/// Slot showing a unit used as material, in the Material states and the Change tutorial path.
	/// </summary>
	public CpUI_UnitSlot m_UIMaterialUnit	= null;
// Mid_Result
	public GameObject m_UIResultUnit_Root	= null;

	/// <summary>
	/// White flash overlay that is turned on only in the result states.
	/// </summary>
	public GameObject	m_White		= null;
	/// <summary>
	/// Set to alpha 1 and then faded to 0 in the result states.
	/// </summary>
	public UIPanel		m_Bg_White	= null;
	/// <summary>
	/// Carries a CpCmd whose first value is set per flow when a result is shown.
	/// </summary>
	public UIPanel		m_upResult	= null;

	/// <summary>
	/// Pulsing "touch" prompt that is shown only in the result states.
	/// </summary>
	public UIPanel		m_Result_TouchScreen	= null;

	/// <summary>
	/// Gold cost label, tinted red ([ff0000]) when the player cannot afford it and [feb41f]
	/// otherwise.
	/// </summary>
	public UILabel		m_Cost		= null;
	public UILabel m_ulSelectHero;
	public UILabel m_ulResultHero;
	public UILabel m_ulUpGrade;
	public UILabel m_ulEvolution;
	public UILabel m_ulUpGradeCost;
	public UILabel m_ulUpGradeButton;
	public UILabel m_ulSuccession;
	public UILabel m_ulEnchant;
	public UILabel m_ulTranscendence;
	public UILabel m_ulTapArousal;
	public UILabel m_ulTabChange;

	/// <summary>
	/// Tab sprites swapped between the enabled and disabled sprite names by UpdateUI_Tab.
	/// </summary>
	public UISprite m_usTapEvolution;
	public UISprite	m_usTapArousal;
	public UISprite m_usTabChange;


	// UI_Pro
	public GameObject	m_UIResult			= null;
	/// <summary>
	/// Result effects are chosen by Main.m_eLanguage. KR has a separate pet variant, JP has its
	/// own, and every other language uses EN.
	/// </summary>
	public GameObject	m_goResultEffect_KR	= null;
	public GameObject	m_goPetResultEffect_KR	= null;
	public GameObject	m_goResultEffect_EN	= null;
	public GameObject	m_goResultEffect_JP	=null;
	/// <summary>
	/// Its size is zeroed in the result states and restored from m_vPosCol in the Default states.
	/// </summary>
	public BoxCollider m_Col		= null;
	/// <summary>
	/// This arrow and m_goArrowDisable are always toggled as a pair, so exactly one shows whether
	/// the upgrade is affordable.
	/// </summary>
	public GameObject	m_goArrowEnable		= null;
	public GameObject	m_goArrowDisable	= null;

	// UI_3D
	public Camera		m_UnitCam			= null;
	public GameObject	m_UnitRoot			= null;
	/// <summary>
	/// Created once on the first result preview and then reused, never recreated while it exists.
	/// </summary>
	[HideInInspector] public GameObject	m_UnitEffect		= null;
	/// <summary>
	/// Preview unit that is destroyed and rebuilt on each UpdateUI_UnitRes call.
	/// </summary>
	[HideInInspector] public GameObject m_Unit				= null;
	public GameObject	m_Effect_0			= null;
	public GameObject   m_MsgBlock		    = null; // 연출 대기중 고르지 못하게 막기 위한 블럭.

	/// <summary>
	/// The collider's size as captured when the instance is created, used to undo the zeroing done
	/// in the result states.
	/// </summary>
	private Vector3		m_vPosCol;

	private CUnitData	m_cdResult;


	// Tab
	public GameObject m_tab_Enchant;
	public GameObject m_tab_Transcendence;
	public GameObject m_tab_Arousal;
	public GameObject m_tab_Change;

	// help
	public Transform m_helpBtn;

	/////////////////////////////////////////////////////////////////////////////////////
	#region Step
	public static int m_nStep = -1;
	/// <summary>
	/// Called with bShow false, it destroys the instance, resets UIState and returns null. Called
	/// with true, it builds the prefab from the asset bundle only if no instance exists, attaches
	/// it under UIMgr.UIClipping, records the collider size and starts a fade-in. Every call with
	/// true then stores the state and runs UpdateUI, so calling again just switches state on the
	/// same instance. When no state is given, it defaults to Evolution_Default.
	/// </summary>
	public static CpUI_UnitEvolution Show( bool bShow , eState state = eState.Evolution_Default , bool bDestroyImmediately = false )
	{
		if( bShow == false )
		{
			// Hiding when nothing is shown is a no-op.
			if( m_This == null ) return null;

			Destroy( m_This.gameObject );
			UIState = eState.Evolution_BaseUnit;
			m_This = null;
			return null;
		}

		if( m_This == null )
		{
			GameObject go = ResourceMgr.Instantiate( "UI" , "UnitEvolution" , eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_UnitEvolution>();
			// If the prefab lacks this component, m_This stays null and callers receive null.
			if( m_This == null ) { CpDebug.Log("CpUI_Option is Nothing. Prefabs/UI/UnitEvolution");return null; }

			// Only on first creation: opening the evolution base state with no base serial (0)
			// falls back to UnitEvolution.m_PrevSerial.
			if( UnitEvolution.m_lBaseUnit == 0 && state == eState.Evolution_BaseUnit )
			{
				UnitEvolution.m_lBaseUnit = UnitEvolution.m_PrevSerial;
			}

			// After reparenting, local position and scale are reset so the screen sits at the
			// clipping root's origin at unit scale.
			go.transform.parent		= UIMgr.UIClipping.transform;
			go.transform.localPosition	= Vector3.zero;
			go.transform.localScale	= Vector3.one;

			UIMgr.AdjustUISize(go);

			// Col Init to Value
			m_This.m_vPosCol = m_This.m_Col.size;

			// Alpha
			CpTweenCmd.Alpha( m_This.gameObject , 0.3f , 1.000f , 0.0f , UITweener.Method.EaseOut , UITweener.Style.Once , false );
		}

		// Must be set before UpdateUI, because every part of UpdateUI branches on this static.
		UIState = state;

		m_This.UpdateUI();

		return m_This;
	}
	#endregion
	/////////////////////////////////////////////////////////////////////////////////////


	/////////////////////////////////////////////////////////////////////////////////////
	#region UpdateUI
	public void UpdateUI()
	{
		//====================================================
		#region Tab
		UpdateUI_Tab();
		#endregion
		//====================================================

		//====================================================
		#region UI Layout
		UpdateUI_LayOut();
		#endregion
		//====================================================

		//====================================================
		#region State
		CUnitInfo	_unitInfo = null;
		// Gold needed for the current state. It stays 0 when no table entry is found, which leaves
		// the arrow decision to the material item alone.
		int		useGold = 0;
		switch( UIState )
		{
		case eState.Evolution_BaseUnit					:
		case eState.Awaken_BaseUnit:
		{
			_unitInfo = null;

			// Pets are looked up with GetPet, and every other type goes through GetUnit.
			switch( UnitEvolution.m_eUnit )
			{
			case eUnitDataType.Unit:
			default:						_unitInfo = User.GetUnit( UnitEvolution.m_lBaseUnit );		break;
			case eUnitDataType.Pet:			_unitInfo = User.GetPet( UnitEvolution.m_lBaseUnit );	break;
			}	//switch( UnitEvolution.m_eUnit )	

			useGold = 0;
			if( _unitInfo != null && _unitInfo.IsValid() == true )
			{
				m_SelectUnit.UpdateUI( _unitInfo , CpUI_TooltipUnitEvolution.eUnitUseType.UnitEvolution );
			
				CEvolutionData	evData = null;
				// Evolution always reads EvolutionCode. Awakening only uses AwakenCode when it
				// contains "EvoAs"; otherwise evData stays null and NoneTable runs.
				switch( UIState )
				{
				case eState.Evolution_BaseUnit: 
					evData = EvolutionDataTbl.GetData(_unitInfo.tbl.EvolutionCode);
					break;
				case eState.Awaken_BaseUnit:
					if(_unitInfo.tbl.AwakenCode.Contains("EvoAs")==true)
						evData = EvolutionDataTbl.GetData(_unitInfo.tbl.AwakenCode);
					break;
				}

				if( evData != null )
				{
					// Shared through UnitEvolution so that the result state can later find the
					// result unit from it.
					UnitEvolution.m_EvolutionTbl = evData;

					//------------------------------------------
					// 아이템
					for( int idx = 0; idx < 1; ++ idx )
					{
						// The loop covers only index 0, so only the first material item of the
						// first info entry is shown. A missing item clears slot 0's m_Tbl, and
						// that null then hides the preview in CheckInfoSetSprite and disables the
						// arrow.
						CItemData itemData = ItemTbl.GetData( evData.aInfo[0].material.aItem[idx].code );
						if( itemData == null ) { if( idx == 0 ) m_aUIMaterialItem[0].m_Tbl = null; continue; }

						int nCnt = 0;
						// Essences are counted with GetEssenceCnt, and all other item types with
						// GetItemCnt.
						switch( itemData.itemType )
						{
						case eItemType.Essence:
							nCnt = User.GetEssenceCnt(itemData);
							break;

						default:
							nCnt = User.GetItemCnt( itemData );
							break;
						}

						m_aUIMaterialItem[idx].UpdateData( itemData );
						// With 2 owned and 5 needed, the text is "[ff0000]2[ffffff]/5", which uses
						// NGUI colour tags to show the owned count in red. With 5 owned and 5
						// needed, it is plain "5/5".
						if( nCnt < evData.aInfo[0].material.aItem[idx].nCnt )
							m_aUIMaterialItem[idx].m_Count.text = "[ff0000]"+nCnt.ToString()+"[ffffff]/"+evData.aInfo[0].material.aItem[idx].nCnt.ToString();
						else
							m_aUIMaterialItem[idx].m_Count.text = nCnt.ToString()+"/"+evData.aInfo[0].material.aItem[idx].nCnt.ToString();
					}


					//------------------------------------------
					// 골드
					if( evData.aInfo[0].material.nGold > User.data.nMoney )
					{
						// sbGold is reused, so setting Length to 0 clears it first. The "n0"
						// format adds group separators without decimals, for example 100000 as
						// "100,000" in cultures that use commas.
						sbGold.Length = 0;
						sbGold.AppendFormat( "{0}" , evData.aInfo[0].material.nGold.ToString("n0") );
						Utility.SetTextWithFont(m_Cost,"[ff0000]"+sbGold.ToString(),true,true);

					}
					else
					{
						sbGold.Length = 0;
						sbGold.AppendFormat( "{0}" , evData.aInfo[0].material.nGold.ToString("n0") );
						Utility.SetTextWithFont(m_Cost,"[feb41f]"+sbGold.ToString(),true,true);
					}
					// Remembered for the affordability check that drives the arrows below.
					useGold = evData.aInfo[0].material.nGold;

					//------------------------------------------

					CompareCriterion();

					//------------------------------------------
					// 아이템 개수 확인하는 것
					CheckInfoSetSprite();
					//------------------------------------------

					
					// 3D
					CUnitData	cdResult = UnitTbl.GetData( evData.aInfo[0].resultUnit );
					if( cdResult != null)
					{
						// The base unit is copied and only its table swapped, so level and other
						// data carry into the preview.
						UnitEvolution.m_ResultUnit.Copy( _unitInfo );
						UnitEvolution.m_ResultUnit.tbl = cdResult;

						// EXP수정.
						var expData = UnitExpTbl.GetData( UnitEvolution.m_ResultUnit.data.byLevel );
						// The preview's exp becomes the total needed at its current level for the
						// new grade, with the grade's enum value used as the array index.
						if(null != expData)
							UnitEvolution.m_ResultUnit.data.nExp = expData.aNeedTotalExp[ (int)cdResult.grade ];

						// Init runs before UpdateUI so the tooltip is reset before it is refilled.
						m_ResultUnit.Init();
						m_ResultUnit.UpdateUI(UnitEvolution.m_ResultUnit , CpUI_TooltipUnitEvolution.eUnitUseType.UnitEvolutionResult );
					}
					else if( cdResult == null )
					{
						// With no unit table entry for the result code, the preview is hidden.
						m_ResultUnit.m_goPosRoot.gameObject.SetActive(false);
					}
				}
				else
				{
					NoneTable();
				}
			}
			else
			{
				NoneSelectBaseUnit();
			}
			
			// The arrow is enabled only when the gold is affordable and slot 0 holds an item
			// table.
			if( useGold <= User.data.nMoney && m_aUIMaterialItem[0].m_Tbl != null)
			{
				m_goArrowEnable.SetActive(true);
				m_goArrowDisable.SetActive(false);
			}
			else
			{
				m_goArrowEnable.SetActive(false);
				m_goArrowDisable.SetActive(true);
			}
		}
		//!!!! Base 상태임. 이거 주의 !!!!
		UnitEvolution.m_MaterialUnit = 0;
		// The base states always clear the material serial (the line above) and hide the material
		// unit slot, so a previous material choice never carries over.
		m_UIMaterialUnit.gameObject.SetActive(false);
		m_Material.SetActive(true);
		//------------------------
		m_SelectUnit.m_goPosRoot.gameObject.SetActive(true);
		//------------------------
		if( _unitInfo == null )
		{
			// With no selected unit, both the selection and the result previews are hidden.
			m_SelectUnit.m_goPosRoot.gameObject.SetActive(false);
			m_ResultUnit.gameObject.SetActive(false);
		}
		// Legend-grade units show no result preview in the evolution base state.
		if(_unitInfo!=null&&_unitInfo.tbl.grade==eGrade.Legend&&UIState == eState.Evolution_BaseUnit)
		{
			m_ResultUnit.gameObject.SetActive(false);
		}

		// Restores the result root's visibility, alpha and x/y position (keeping z) in case a
		// result state moved or faded it.
		m_UIResultUnit_Root.SetActive(true);
		TweenAlpha.Begin(m_UIResultUnit_Root,0.1f,1);
		m_UIResultUnit_Root.transform.localPosition = new Vector3(0,0,m_UIResultUnit_Root.transform.localPosition.z);
		// Clears the result overlays so that returning from a result state leaves a plain base
		// screen.
		m_UIResult.SetActive(false);
			m_Result_TouchScreen.gameObject.SetActive(false);

		m_White.gameObject.SetActive(false);

		m_MsgBlock.SetActive(false);

		m_Effect_0.SetActive(false);
		break;

		// The change flow only handles units (GetUnit, never pets) and needs an AwakenCode
		// containing "EvoCh".
		case eState.Change_BaseUnit:
		//====================================================
		useGold = 0;
		_unitInfo = User.GetUnit( UnitEvolution.m_lBaseUnit );
		if( _unitInfo != null && _unitInfo.IsValid() == true)
		{
			m_SelectUnit.UpdateUI( _unitInfo , CpUI_TooltipUnitEvolution.eUnitUseType.UnitEvolution );

			CEvolutionData	evData = null;
			if(_unitInfo.tbl.AwakenCode.Contains("EvoCh")==true)
				evData = EvolutionDataTbl.GetData(_unitInfo.tbl.AwakenCode);
			
			if( evData != null )
			{
				UnitEvolution.m_EvolutionTbl = evData;

				#region 튜토리얼 다크의 하피
				// Scans slots 0 to 149 for the first valid unit whose base code is "EventCh09".
				// Because of the break, nDark ends as 0 or 1, and unitinfo still refers to the
				// match.
				int nDark = 0;
				CUnitInfo unitinfo = null;
				for ( int nSlot = 0; nSlot < 150; ++nSlot )
				{
					unitinfo = User.GetUnitAt( nSlot );
					if ( unitinfo == null )	continue;
					if ( unitinfo.IsValid() == false )
						continue;
					if ( unitinfo.tbl.strBaseCode == "EventCh09" )
					{
						nDark++;
						break;
					}
				}
				//Tuto용 다크하피
				if(nDark>0)
				{
					// The found unit is auto-selected as material, and its serial is stored so the
					// preview below can appear.
					CUnitInfo materialUnitInfo = User.GetUnit(unitinfo.data.Serial);
					m_UIMaterialUnit.UpdateUI(materialUnitInfo,true);
					m_UIMaterialUnit.gameObject.SetActive(true);
					UnitEvolution.m_MaterialUnit = materialUnitInfo.data.Serial;
				}
				else
				{
					// Without that unit, no material is selected, and the result preview stays
					// hidden.
					UnitEvolution.m_MaterialUnit = 0;
					m_UIMaterialUnit.gameObject.SetActive(false);
				}
				#endregion
				//------------------------------------------
				// 골드
				if( evData.aInfo[0].material.nGold > User.data.nMoney )
				{
					// Same red or gold cost label as in the evolution branch.
					sbGold.Length = 0;
					sbGold.AppendFormat( "{0}" , evData.aInfo[0].material.nGold.ToString("n0") );
					Utility.SetTextWithFont(m_Cost,"[ff0000]"+sbGold.ToString(),true,true);
				}
				else
				{
					sbGold.Length = 0;
					sbGold.AppendFormat( "{0}" , evData.aInfo[0].material.nGold.ToString("n0") );
					Utility.SetTextWithFont(m_Cost,"[feb41f]"+sbGold.ToString(),true,true);
				}
				useGold = evData.aInfo[0].material.nGold;
				//------------------------------------------
					
				// 3D
				CUnitData	cdResult = UnitTbl.GetData( evData.aInfo[0].resultUnit );
				// The change preview is shown only once a material unit is selected.
				if( cdResult != null && UnitEvolution.m_MaterialUnit != 0)
				{
					// Init, rather than Copy, is used here, so the preview starts from a fresh
					// unit instead of the base unit.
					UnitEvolution.m_ResultUnit.Init();
					UnitEvolution.m_ResultUnit.tbl = cdResult;
					// EXP수정.
					var expData = UnitExpTbl.GetData( 70 );
					// The preview is fixed at level 70 with that level's total exp for its grade,
					// enchant and upgrade at 0, and all 7 skill levels at 1.
					if(null != expData)
					{
						UnitEvolution.m_ResultUnit.data.byLevel = 70;
						UnitEvolution.m_ResultUnit.data.nExp = expData.aNeedTotalExp[ (int)cdResult.grade ];
						UnitEvolution.m_ResultUnit.data.byEnchant = 0;
						UnitEvolution.m_ResultUnit.data.byUpgrade = 0;
						for(int i=0;i<7;++i)
							UnitEvolution.m_ResultUnit.data.aSkillLevel[i]=1;
					}

					m_ResultUnit.Init();
					m_ResultUnit.UpdateUI(UnitEvolution.m_ResultUnit , CpUI_TooltipUnitEvolution.eUnitUseType.UnitEvolutionResult );
					m_ResultUnit.m_goPosRoot.gameObject.SetActive(true);
					m_ResultUnit.gameObject.SetActive(true);
				}
				else
				{
					m_ResultUnit.m_goPosRoot.gameObject.SetActive(false);
				}			
			}
			else
			{
				NoneTable();
			}
		}
		else
		{
			NoneSelectBaseUnit();
		}

		// Slot 0's m_Tbl is not assigned in this branch, so the value left by an earlier state
		// decides this check.
		if( useGold <= User.data.nMoney && m_aUIMaterialItem[0].m_Tbl != null)
		{
			m_goArrowEnable.SetActive(true);
			m_goArrowDisable.SetActive(false);
		}
		else
		{
			m_goArrowEnable.SetActive(false);
			m_goArrowDisable.SetActive(true);
		}
		//!!! Material이랑 같다. 이거 주의 !!!!
		m_aUIMaterialItem[0].gameObject.SetActive(false);
		//------------------------
		m_SelectUnit.m_goPosRoot.gameObject.SetActive(true);
		//------------------------
		m_UIResult.SetActive(false);
		// Result overlays, the white flash, the input blocker and the extra effect are all turned
		// off.
		m_Result_TouchScreen.gameObject.SetActive(false);
		m_White.gameObject.SetActive(false);
		m_MsgBlock.SetActive(false);
		m_Effect_0.SetActive(false);
		break;

		case eState.Evolution_Material				:
		case eState.Awaken_Material					:
			//=========================================================
			CUnitInfo	renewalCuInfo = User.GetUnit( UnitEvolution.m_MaterialUnit );
            // Returning here also skips UpdateUI_KW, so the labels keep their previous text.
            if (renewalCuInfo == null || renewalCuInfo.tbl == null) { return; }

			useGold = 0;
			// The cost depends on the material's grade: Master 50,000, Unique 100,000, Legend
			// 200,000, except code "Upslime03", which costs 100,000. Any other grade returns
			// without updating the screen.
			switch( renewalCuInfo.tbl.grade )
			{
			case eGrade.Master:		useGold = 50000;	break;
			case eGrade.Unique:		useGold = 100000;	break;
			case eGrade.Legend:
				if(renewalCuInfo.tbl.Code=="Upslime03")
					useGold = 100000;
				else
					useGold = 200000;	
				break;

			default: return;
			}

			// In these states the arrow depends only on gold; no item is required.
			if( User.data.nMoney >= useGold )
			{
				m_goArrowEnable.SetActive(true);
				m_goArrowDisable.SetActive(false);
			}
			else
			{
				m_goArrowEnable.SetActive(false);
				m_goArrowDisable.SetActive(true);
			}

			if( User.data.nMoney < useGold )
			{
				sbGold.Length = 0;
				sbGold.AppendFormat( "{0}" , useGold.ToString("n0") );
				Utility.SetTextWithFont(m_Cost,"[ff0000]"+sbGold.ToString(),true,true);
			}
			else
			{
				sbGold.Length = 0;
				sbGold.AppendFormat( "{0}" , useGold.ToString("n0") );
				Utility.SetTextWithFont(m_Cost,"[feb41f]"+sbGold.ToString(),true,true);
			}

			// Material Unit
			for( int i = 0; i < 3; ++ i ) m_aUIMaterialItem[i].gameObject.SetActive(false);
			m_UIMaterialUnit.gameObject.SetActive(true);
			// The three item slots are hidden (the line above), and the material unit takes their
			// place.
			m_UIMaterialUnit.UpdateUI( renewalCuInfo , true);

			// Result Unit
			CUnitInfo	baseCuInfo = User.GetUnit( UnitEvolution.m_lBaseUnit );
			int add = 0;
			// The result row is found by offsetting the base unit's table index.
			ushort newIdx = baseCuInfo.tbl.wIdx;
			
			// The offset is the material grade minus the base grade, or always 1 for "Upslime03".
			// For example, base wIdx 500 with grade value 2 and a material of grade value 3 looks
			// up index 501.
			add = (int)renewalCuInfo.tbl.grade - (int)baseCuInfo.tbl.grade;
			if(renewalCuInfo.tbl.Code=="Upslime03")
				add = 1;
			newIdx = (ushort)(newIdx + (ushort)add);
			
			CUnitData	renewalCuData	= UnitTbl.GetData( newIdx );
			if( renewalCuData != null)
			{
				// As in the base state, the base unit's data is copied and only its table
				// replaced.
				UnitEvolution.m_ResultUnit.Copy( baseCuInfo );
				UnitEvolution.m_ResultUnit.tbl = renewalCuData;
				
				// EXP수정.
				var expData = UnitExpTbl.GetData( UnitEvolution.m_ResultUnit.data.byLevel );
				if(null != expData)
					UnitEvolution.m_ResultUnit.data.nExp = expData.aNeedTotalExp[ (int)renewalCuData.grade ];

				m_ResultUnit.Init();
				m_ResultUnit.UpdateUI(UnitEvolution.m_ResultUnit , CpUI_TooltipUnitEvolution.eUnitUseType.UnitEvolutionResult );
			}
			else
			{
				// With no row at the computed index, the preview is hidden.
				m_ResultUnit.m_goPosRoot.gameObject.SetActive(false);
			}
			//-----------------------
			break;
		//------------------------------------------------------------------
		case eState.Change_Material:
			#region Tutorial Change

			// Reads the base unit's AwakenCode directly and stores the table before checking it.
			// The code must contain "EvoCh", or the method returns without refreshing anything
			// else.
			renewalCuInfo = User.GetUnit( UnitEvolution.m_lBaseUnit );
		
			CEvolutionData	renewalEvData = EvolutionDataTbl.GetData(renewalCuInfo.tbl.AwakenCode);
			UnitEvolution.m_EvolutionTbl = renewalEvData;
			if(renewalEvData.code.Contains("EvoCh")==false)
				return;
			
			m_SelectUnit.UpdateUI( renewalCuInfo , CpUI_TooltipUnitEvolution.eUnitUseType.UnitEvolution );
			// Material Unit
			CUnitInfo	materialCuInfo = User.GetUnit( UnitEvolution.m_MaterialUnit );
			// Without a material unit, nothing further is drawn.
			if(materialCuInfo==null || materialCuInfo.tbl == null)
				return;

			// Affordability here uses the table's gold cost rather than a fixed grade price.
			if( User.data.nMoney >= UnitEvolution.m_EvolutionTbl.aInfo[0].material.nGold )
			{
				m_goArrowEnable.SetActive(true);
				m_goArrowDisable.SetActive(false);
			}
			else
			{
				m_goArrowEnable.SetActive(false);
				m_goArrowDisable.SetActive(true);
			}

			if( User.data.nMoney < UnitEvolution.m_EvolutionTbl.aInfo[0].material.nGold )
			{
				sbGold.Length = 0;
				sbGold.AppendFormat( "{0}" , UnitEvolution.m_EvolutionTbl.aInfo[0].material.nGold.ToString("n0") );
				Utility.SetTextWithFont(m_Cost,"[ff0000]"+sbGold.ToString(),true,true);
			}
			else
			{
				sbGold.Length = 0;
				sbGold.AppendFormat( "{0}" , UnitEvolution.m_EvolutionTbl.aInfo[0].material.nGold.ToString("n0") );
				Utility.SetTextWithFont(m_Cost,"[feb41f]"+sbGold.ToString(),true,true);
			}
			m_UIMaterialUnit.gameObject.SetActive(true);
			m_UIMaterialUnit.UpdateUI( materialCuInfo , true);

			// Result Unit
			renewalCuData	= UnitTbl.GetData( renewalEvData.aInfo[0].resultUnit );
			// Built the same way as the Change_BaseUnit preview, at fixed level 70 with reset
			// enchant, upgrade and skills.
			if( renewalCuData != null)
			{
				UnitEvolution.m_ResultUnit.Init();
				UnitEvolution.m_ResultUnit.tbl = renewalCuData;
				

				// EXP수정.
				var expData = UnitExpTbl.GetData( 70 );
				if(null != expData)
				{
					UnitEvolution.m_ResultUnit.data.byLevel = 70;
					UnitEvolution.m_ResultUnit.data.nExp = expData.aNeedTotalExp[ (int)renewalCuData.grade ];
					UnitEvolution.m_ResultUnit.data.byEnchant = 0;
					UnitEvolution.m_ResultUnit.data.byUpgrade = 0;
					for(int i=0;i<7;++i)
						UnitEvolution.m_ResultUnit.data.aSkillLevel[i]=1;
				}
				
				m_ResultUnit.Init();
				m_ResultUnit.UpdateUI(UnitEvolution.m_ResultUnit , CpUI_TooltipUnitEvolution.eUnitUseType.UnitEvolutionResult );
				m_ResultUnit.m_goPosRoot.gameObject.SetActive(true);
				m_ResultUnit.gameObject.SetActive(true);
			}
			else
			{
				m_ResultUnit.m_goPosRoot.gameObject.SetActive(false);
			}
			//-----------------------
			#endregion

			break;
		case eState.Evolution_Result				:
		case eState.Awaken_Result					:
		case eState.Change_Result:
			//=========================================================
			m_Col.size = Vector3.zero;
			// The collider was zeroed on the line above. Here the material panel is hidden, and
			// the white overlay starts fully opaque, then fades to 0 over 2 seconds after a
			// 0.2-second delay.
			m_Material.SetActive(false);
			m_White.gameObject.SetActive(true);
			m_Bg_White.alpha = 1.0f;
			TweenAlpha ta = TweenAlpha.Begin( m_Bg_White.gameObject , 2.0f , 0.0f );
			ta.delay = 0.2f;

			// Value[0] becomes 0, 4 or 8, which equals the int value of the matching flow's
			// BaseUnit state.
			CpCmd	cpCmd = m_upResult.GetComponent<CpCmd>();
			if( cpCmd != null )
			{
				if( UIState == eState.Evolution_Result )						cpCmd.Value[0] = 0;
				else if( UIState == eState.Awaken_Result )						cpCmd.Value[0] = 4;
				else if( UIState == eState.Change_Result )						cpCmd.Value[0] = 8;
			}	//if( cpCmd != null )

			// Korean pets use the pet effect, Japanese uses its own effect, and every other
			// language falls back to EN.
			switch( Main.m_eLanguage )
			{
			case eLanguage.KR:		
				if( UnitEvolution.m_eUnit == eUnitDataType.Pet )	m_goPetResultEffect_KR.SetActive(true);
				else
				{
					m_goResultEffect_KR.SetActive(true);
				}
				break;

			case eLanguage.JP:		
					m_goResultEffect_JP.SetActive(true);
				break;
				
			default:	
					m_goResultEffect_EN.SetActive(true);
				break;
			}

			m_UIResult.SetActive(true);
			TweenAlpha.Begin( m_UIResult , 0.1f , 1.0f);

			// The touch prompt starts invisible and pulses between alpha 0 and 1 every 0.6 seconds
			// in a ping-pong loop.
			m_Result_TouchScreen.gameObject.SetActive(true);
			m_Result_TouchScreen.alpha = 0.0f;
			TweenAlpha	taTouchScreen = TweenAlpha.Begin( m_Result_TouchScreen.gameObject , 0.6f , 1.0f);
			taTouchScreen.style = UITweener.Style.PingPong;
			taTouchScreen.method = UITweener.Method.EaseInOut;

			// With no material unit, the 3D preview comes from the shared table's result unit.
			// Otherwise it uses the table already set on m_ResultUnit during the Material state,
			// and the material serial is then cleared.
			if(UnitEvolution.m_MaterialUnit == 0)
			{
				if(UnitEvolution.m_EvolutionTbl!=null)
				{
					CUnitData cd = UnitTbl.GetData( UnitEvolution.m_EvolutionTbl.aInfo[ 0 ].resultUnit );
					if(cd!=null)
						UpdateUI_UnitRes(cd);
				}
			}
			else if(UnitEvolution.m_MaterialUnit!=0)
			{
				renewalCuData = UnitEvolution.m_ResultUnit.tbl;
				if(renewalCuData!=null)
					UpdateUI_UnitRes(renewalCuData);
				UnitEvolution.m_MaterialUnit=0;
			}

			break;
			//-----------------------------------------------------------------
		case eState.Evolution_Default				:
		case eState.Awaken_Default					:
		case eState.Change_Default:
			
			// The Default states hide every panel and preview and zero the cost, giving an empty
			// screen.
			m_Material.SetActive(false);
			m_UIResult.SetActive(false);
			m_Result_TouchScreen.gameObject.SetActive(false);
			m_White.gameObject.SetActive(false);
			m_SelectUnit.m_goPosRoot.gameObject.SetActive(false);
			m_ResultUnit.m_goPosRoot.gameObject.SetActive(false);

			Utility.SetTextWithFont(m_Cost,"0",true,true);
			for( int i = 0; i < 3; ++ i ) m_aUIMaterialItem[i].m_Count.text = "[ff0000]0[ffffff]/0";

			// Restores the collider size captured at creation, undoing the zeroing from the result
			// states.
			m_Col.size = m_vPosCol;

			// With nothing selected, the arrow always shows as disabled.
			m_goArrowEnable.SetActive(false);
			m_goArrowDisable.SetActive(true);
			break;
		//------------------------------------------------------------------
		}	//switch( UIState )
		#endregion
		//====================================================



		//====================================================
		#region UIKW
		UpdateUI_KW();
		#endregion
		//====================================================
	}

	/// <summary>
	/// Pets hide three tabs and move the transcendence tab and help button left. Then the active
	/// flow's tab gets the enabled sprite, depth 1 and a gold colour, while the other two get the
	/// disabled sprite, depth -2 and grey.
	/// </summary>
	public void UpdateUI_Tab()
	{
		switch( UnitEvolution.m_eUnit )
		{
		case eUnitDataType.Unit:
		default:
			m_tab_Enchant.SetActive(true);
			m_tab_Transcendence.transform.localPosition = new Vector3(133,247,15);
			m_tab_Arousal.SetActive(true);
			m_helpBtn.localPosition = new Vector3(570,252,15);
			m_tab_Change.SetActive(true);

			break;
		case eUnitDataType.Pet:
			m_tab_Enchant.SetActive(false);
			m_tab_Transcendence.transform.localPosition = new Vector3(-30,247,15);
			m_tab_Arousal.SetActive(false);
			m_helpBtn.localPosition = new Vector3(83,252,15);
			m_tab_Change.SetActive(false);
			break;
		}

		switch( UIState )
		{
		case eState.Evolution_BaseUnit				:
		case eState.Evolution_Material				:
		case eState.Evolution_Result				:
		case eState.Evolution_Default				:
				m_usTapEvolution.spriteName = "Btn_RN_Tab01_Enable";
				m_usTapEvolution.depth = 1;
				m_ulEvolution.color = new Color(1,0.72f,0);
			
			m_usTapArousal.spriteName = "Btn_RN_Tab01_Disable";
			m_usTapArousal.depth = -2;
			
			m_ulTapArousal.color = new Color(0.66f,0.66f,0.66f);

			m_usTabChange.spriteName = "Btn_RN_Tab01_Disable";
			m_usTabChange.depth = -2;
			m_ulTabChange.color = new Color(0.66f,0.66f,0.66f);
			break;
		case eState.Awaken_BaseUnit:
		case eState.Awaken_Material:
		case eState.Awaken_Result:
		case eState.Awaken_Default:
				m_usTapEvolution.spriteName = "Btn_RN_Tab01_Disable";
				m_usTapEvolution. depth = -2;
				m_ulEvolution.color = new Color(0.66f,0.66f,0.66f);

				m_usTapArousal.spriteName = "Btn_RN_Tab01_Enable";
				m_usTapArousal.depth = 1;
				m_ulTapArousal.color = new Color(1,0.72f,0);

				m_usTabChange.spriteName = "Btn_RN_Tab01_Disable";
				m_usTabChange.depth = -2;
				m_ulTabChange.color = new Color(0.66f,0.66f,0.66f);
			break;
		case eState.Change_BaseUnit:
		case eState.Change_Material:
		case eState.Change_Result:
		case eState.Change_Default:

			m_usTapArousal.spriteName = "Btn_RN_Tab01_Disable";
			m_usTapArousal.depth = -2;
			m_ulTapArousal.color = new Color(0.66f,0.66f,0.66f);

			m_usTapEvolution.spriteName = "Btn_RN_Tab01_Disable";
			m_usTapEvolution.depth = -2;
			m_ulEvolution.color = new Color(0.66f,0.66f,0.66f);

			m_usTabChange.spriteName = "Btn_RN_Tab01_Enable";
			m_usTabChange.depth = 1;
			m_ulTabChange.color = new Color(1,0.72f,0);
			break;
		}
	}
	//레이아웃 변경,재조정
	public void UpdateUI_LayOut()
	{
		// Change shows only slot 0, with the unit at y -20. Evolution shows both slots, with the
		// unit at y 60 and the item at y -120 using the plus icon. Awaken shows only slot 1, at y
		// -20 with the arousal stone icon.
		switch( UIState )
		{
		case eState.Change_BaseUnit:
		case eState.Change_Material:
		case eState.Change_Result:
		case eState.Change_Default:
			m_goMaterialSlot_0.SetActive(true);
			m_goMaterialSlot_1.SetActive(false);

			m_goMaterialSlot_0.transform.localPosition	= new Vector3(m_goMaterialSlot_1.transform.localPosition.x, -20, 0);

			m_goMaterialSlot_ItemIcon.transform.localPosition = new Vector3(m_goMaterialSlot_ItemIcon.transform.localPosition.x, -20, 0);

			m_UIMaterialUnit.gameObject.transform.localPosition		= new Vector3(-60.0f,-20,0);
			m_goMaterialSlot_0.transform.localPosition	= new Vector3(-60.0f, -20, 0);

			break;
		case eState.Evolution_BaseUnit:
		case eState.Evolution_Material:
		case eState.Evolution_Result:
		case eState.Evolution_Default:
			m_goMaterialSlot_0.SetActive(true);
			m_goMaterialSlot_1.SetActive(true);
			m_goMaterialSlot_1.transform.localPosition = new Vector3(m_goMaterialSlot_1.transform.localPosition.x, -120, 0);
			// MakePixelPerfect resizes the sprite to its new image's native size after the name
			// swap.
			m_usMaterialSlot_1_Icon.spriteName = "Img_plus_Disable";
			m_usMaterialSlot_1_Icon.MakePixelPerfect();

			m_goMaterialSlot_ItemIcon.transform.localPosition = new Vector3(m_goMaterialSlot_ItemIcon.transform.localPosition.x, -120, 0);
		
			m_UIMaterialUnit.gameObject.transform.localPosition		= new Vector3(-60.0f,60,0);
			m_goMaterialSlot_0.transform.localPosition	= new Vector3(-60.0f, 60, 0);

			break;
		case eState.Awaken_BaseUnit:
		case eState.Awaken_Material:
		case eState.Awaken_Result:
		case eState.Awaken_Default:

			m_goMaterialSlot_0.SetActive(false);
			m_goMaterialSlot_1.SetActive(true);
			m_goMaterialSlot_1.transform.localPosition = new Vector3(m_goMaterialSlot_1.transform.localPosition.x, -20, 0);
			m_usMaterialSlot_1_Icon.spriteName = "Img_ArousalStone_Disable";
			m_usMaterialSlot_1_Icon.MakePixelPerfect();

			m_goMaterialSlot_ItemIcon.transform.localPosition = new Vector3(m_goMaterialSlot_ItemIcon.transform.localPosition.x, -20, 0);
			break;
		}
	}

	/// <summary>
	/// Fills labels from KW string keys. The pet path skips the enchant, arousal and change tab
	/// labels (those tabs are hidden for pets). For units, the result, cost and button texts depend
	/// on which flow's state is active.
	/// </summary>
	public void UpdateUI_KW()
	{
		switch( UnitEvolution.m_eUnit )
		{
		case eUnitDataType.Pet:

			Utility.SetTextWithFont(m_ulSelectHero		, KW.Get("STR_PET04")				, true,true );
			Utility.SetTextWithFont(m_ulResultHero		, KW.Get("STR_PET30")				, true,true );
			Utility.SetTextWithFont(m_ulUpGradeCost		, KW.Get("STR_PET31")				, true,true );
			Utility.SetTextWithFont(m_ulUpGradeButton	, KW.Get("STR_PET01")				, true,true );
			
			Utility.SetTextWithFont(m_ulUpGrade			, KW.Get("STR_MSG_UNITUPGRADE_04")	, true,true );
			Utility.SetTextWithFont(m_ulSuccession		, KW.Get("STR_PET34")				, true,true );
			Utility.SetTextWithFont(m_ulEvolution		, KW.Get("STR_PET01")				, true,true );
			Utility.SetTextWithFont(m_ulTranscendence	, KW.Get("STR_PET11")				, true,true );

			break;
		case eUnitDataType.Unit:
		default:

			Utility.SetTextWithFont(m_ulSelectHero		, KW.Get("STR_MSG_EVOLUTION_00")	, true,true );
			switch( UIState )
			{
			case eState.Awaken_BaseUnit:
			case eState.Awaken_Material:
			case eState.Awaken_Result:
			case eState.Awaken_Default:
				Utility.SetTextWithFont(m_ulResultHero		, KW.Get("STR_AROUSAL02")			, true,true );
				Utility.SetTextWithFont(m_ulUpGradeCost		, KW.Get("STR_AROUSAL03")			, true,true );
				Utility.SetTextWithFont(m_ulUpGradeButton	, KW.Get("STR_AROUSAL01")			, true,true );
				break;

			case eState.Change_BaseUnit:
			case eState.Change_Material:
			case eState.Change_Result:
			case eState.Change_Default:
				Utility.SetTextWithFont(m_ulResultHero		, KW.Get("STR_CHANGE_HERO02")			, true,true );
				Utility.SetTextWithFont(m_ulUpGradeCost		, KW.Get("STR_CHANGE_HERO03")			, true,true );
				Utility.SetTextWithFont(m_ulUpGradeButton	, KW.Get("STR_CHANGE_HERO01")			, true,true );
				break;

			default:
				Utility.SetTextWithFont(m_ulResultHero		, KW.Get("STR_MSG_EVOLUTION_01")	, true,true );
				Utility.SetTextWithFont(m_ulUpGradeCost		, KW.Get("STR_MSG_EVOLUTION_02")	, true,true );
				Utility.SetTextWithFont(m_ulUpGradeButton	, KW.Get("STR_MSG_EVOLUTION_03")	, true,true );
				break;
			}
			Utility.SetTextWithFont(m_ulUpGrade			, KW.Get("STR_MSG_UNITUPGRADE_04")	, true,true );
			Utility.SetTextWithFont(m_ulEvolution		, KW.Get("STR_MSG_UNITUPGRADE_05")	, true,true );
			Utility.SetTextWithFont(m_ulSuccession		, KW.Get("STR_SUCCESSION_01")		, true,true );
			Utility.SetTextWithFont(m_ulTranscendence	, KW.Get("STR_TRANSCENDENCE_01")	, true,true );
			Utility.SetTextWithFont(m_ulEnchant			, KW.Get("HT_ITEM_4_29")				, true,true );
			Utility.SetTextWithFont(m_ulTapArousal		, KW.Get("STR_AROUSAL01")			, true,true );
			Utility.SetTextWithFont(m_ulTabChange		, KW.Get("STR_CHANGE_HERO01")			, true,true );
			break;
		}
	}
	#endregion
	/////////////////////////////////////////////////////////////////////////////////////


	/////////////////////////////////////////////////////////////////////////////////////
	#region func. 

	public bool SetAlpha( Transform tf , float fAlpha )
	{
		// Recursively sets the alpha channel on every material that has a "_Color" property,
		// keeping its RGB. Children are processed first, so a node without a Renderer returns
		// false while its children are still updated.
		if( tf.gameObject == null ) return false;

		for( int i = 0 ; i < tf.childCount ; i ++ )
		{
			SetAlpha( tf.GetChild(i) , fAlpha );
		}

		if( tf.gameObject.GetComponent<Renderer>() == null ) return false;

		for( int i = 0 ; i < tf.GetComponent<Renderer>().materials.Length ; i ++ )
		{
			if( tf.GetComponent<Renderer>().materials[i] == null ) continue;
			if( tf.GetComponent<Renderer>().materials[i].HasProperty("_Color") == false ) continue;

			tf.GetComponent<Renderer>().materials[i].color = new Color( tf.GetComponent<Renderer>().materials[i].color.r , tf.GetComponent<Renderer>().materials[i].color.g , tf.GetComponent<Renderer>().materials[i].color.b,fAlpha);
		}

		return true;
	}

	/// <summary>
	/// Replaces the 3D preview: destroys any previous unit, builds a fresh CUnitInfo from the given
	/// table, and creates a tooltip unit at m_UnitRoot's origin. Null input does nothing.
	/// </summary>
	public void UpdateUI_UnitRes(CUnitData unitTbl)
	{
		if(unitTbl==null) { return; }
		
		if( m_Unit != null ) Destroy( m_Unit );
		m_Unit = null;

		CUnitInfo	cuInfo	= new CUnitInfo();
		cuInfo.data			= new UNIT_DATA(true);
		cuInfo.tbl			= unitTbl;


		CUnit	cUnit = new CUnit();
		cUnit = UnitMgr.CreateUnit( cuInfo , eUnitType.ToolTip);
		m_Unit = cUnit.gameObject;
		m_Unit.transform.parent = m_UnitRoot.transform;
		m_Unit.transform.localPosition = new Vector3(0,0,0);

		if( m_UnitEffect == null )
		{
			GameObject effetcGo = EffectMgr.GetData("UI_EvolutionEffect");
			// If "UI_EvolutionEffect" cannot be found, "Bullet_Arrow001" is used instead.
			if( effetcGo == null ){ CpDebug.Log("evolutionEffect 이펙트 리소스를 찾을 수 없습니다.");effetcGo = EffectMgr.GetData("Bullet_Arrow001"); }
			m_UnitEffect = (GameObject)Object.Instantiate(effetcGo);
			if( m_UnitEffect != null )
			{
				m_UnitEffect.transform.parent = m_UnitRoot.transform;
				m_UnitEffect.transform.localPosition = new Vector3(0,0,0);
			}
		}

		SoundMgr.PlayUIEffectSound("UnitEvolution_success", 0, 1, -1);

		// Pushes m_UnitRoot's layer down to everything just parented under it, so the new unit and
		// effect share that layer.
		NGUITools.SetLayer( m_UnitRoot , m_UnitRoot.layer );
	}
	//------------------------------------------------------------------------
	// Update
	//------------------------------------------------------------------------
	public void Update()
	{
		// A per-frame sequence where -1 means idle, and setting m_nStep to 0 elsewhere starts it.
		// Frame 0 blocks input and plays the first sound, and frame 1 plays the second. Frame 2
		// shows the result state matching the current base state, and frame 3 unblocks input and
		// returns to idle. m_nStep is static, so the sequence continues across the re-show.
		switch( m_nStep )
		{
		case 0:
			m_MsgBlock.SetActive(true);
			SoundMgr.PlayUIEffectSound("CharEvolution_1", 0, 1, -1);
			m_nStep = m_nStep +1;
			break;

		case 1:
			SoundMgr.PlayUIEffectSound("CharEvolution_2", 0, 1, -1);
			m_nStep =m_nStep + 1;
			break;

		case 2:
			// UIState still holds the base state here, which is what selects Awaken_Result,
			// Change_Result or, for every other state, Evolution_Result.
			if(UIState == eState.Awaken_BaseUnit)
				UIMgr.Show( eUI.UnitEvolution, (int)eState.Awaken_Result ,  true);
			else if(UIState == eState.Change_BaseUnit)
				UIMgr.Show( eUI.UnitEvolution, (int)eState.Change_Result ,  true);
			else
				UIMgr.Show( eUI.UnitEvolution, (int)eState.Evolution_Result ,  true);
			m_nStep = m_nStep +1;
			break;

		case 3:
			m_MsgBlock.SetActive(false);
			m_nStep = -1;
			break;
		}
	}

	public void onFinish()
	{
		// Only hides m_Effect_0; nothing else is reset.
		m_Effect_0.SetActive(false);
	}

	public void CheckInfoSetSprite()
	{
		// Slot 0's item table decides everything here. When it is null, the result preview and
		// item slot are hidden and the cost reads "0"; otherwise both are shown.
		if( m_aUIMaterialItem[0].m_Tbl == null )
		{
				m_ResultUnit.gameObject.SetActive(false);
				m_ResultUnit.m_goPosRoot.gameObject.SetActive(false);

				m_aUIMaterialItem[0].gameObject.SetActive(false);
				m_Cost.text = "0";
		}
		else
		{
			m_ResultUnit.gameObject.SetActive(true);
			m_ResultUnit.m_goPosRoot.gameObject.SetActive(true);

			m_aUIMaterialItem[0].gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Resets the screen to having no base unit: every item slot and both previews are hidden, the
	/// arrow is disabled and the cost is "0".
	/// </summary>
	public void NoneSelectBaseUnit()
	{
		m_SelectUnit.m_goPosRoot.gameObject.SetActive(false);

		for( int i = 0; i < 3; ++ i )
		{
			m_aUIMaterialItem[ i ].gameObject.SetActive(false);
		}
		m_ResultUnit.gameObject.SetActive(false);

		m_goArrowEnable.SetActive(false);
		m_goArrowDisable.SetActive(true);
			
		m_SelectUnit.m_goPosRoot.gameObject.SetActive(false);
		m_Cost.text = "0";
	}

	/// <summary>
	/// Used when a unit is selected but has no upgrade table: the cost becomes "0" and the item
	/// slot and result preview are hidden.
	/// </summary>
	public void NoneTable()
	{
			m_Cost.text = "0";
			m_aUIMaterialItem[0].gameObject.SetActive(false);
			m_ResultUnit.m_goPosRoot.gameObject.SetActive(false);
	}

	private void CompareCriterion()
	{
		if( m_SelectUnit.m_EvUnitInfo == null ) return;

	}

	//필요사항 반환
	public string CompareRetuenLog()
	{
		// Returns "None Select" when no unit is selected, and an empty string when the unit passes
		// the level check.
		if( m_SelectUnit.m_EvUnitInfo == null ) return "None Select";

		// A unit that is not at max level also has slot 0's table, the result info and the cost
		// cleared before "Level Low" is returned.
		if( CUnitInfo.CheckLvMax( m_SelectUnit.m_EvUnitInfo ) == false )
		{
			m_aUIMaterialItem[0].m_Tbl = null;
			m_ResultUnit.m_EvUnitInfo = null;
			m_Cost.text = "0";
			return "Level Low";
		}
		return string.Empty;
	}
	#endregion
	/////////////////////////////////////////////////////////////////////////////////////
	#region Dynamic UI

	public GameObject m_goMaterialSlot_0 = null;
	public GameObject m_goMaterialSlot_1 = null;
	public UISprite		m_usMaterialSlot_1_Icon;

	public GameObject m_goMaterialSlot_ItemIcon = null;

	/// <summary>
	/// Three item slots. Only index 0 is ever filled with data, while all three are hidden together
	/// in several states.
	/// </summary>
	public CpUI_ItemSlot[] m_aUIMaterialItem = new CpUI_ItemSlot[3];
	#endregion
	/////////////////////////////////////////////////////////////////////////////////////
	StringBuilder sbGold = new StringBuilder();
} // end public class CpUI_UnitEvolution : MonoBehaviour
