/*
 * Drives the battle-arena lobby screen, kept as a single instance in m_This. Show(true) builds the
 * prefab and its opponent slots only once. Every call then promotes the arena class and refreshes
 * the localized texts (UpdateUI_KW) and the data (UpdateUI). UpdateUI fans out to the rank, party
 * power, opponent list, remaining-count and reset-button sections, all of which read shared state
 * on User and BattleArena. Show(false) destroys the screen and closes the related arena popups.
 * Update counts down the reset cooldown each frame and sends a count-update request once the
 * cooldown ends while its widgets are still visible.
 */
using UnityEngine;
using System;

public class CpUI_BattleArena : MonoBehaviour {
	public GameObject m_upTargetList;
	 
	/// <summary>
	/// Only Show sets or clears this. The static refresh methods return early while it is null, so
	/// calling them before the screen exists or after it closes does nothing.
	/// </summary>
	public static CpUI_BattleArena		m_This = null;
	
	
	public GameObject m_goInit_BtnRemain;
	public GameObject m_goInit_BtnCooltime;
	public GameObject m_goInit_InfoRemain;
	public GameObject m_goInit_InfoCooltime;
	public GameObject m_goMaxRank;

	public UITexture m_utArenaGrade;
	
	public UILabel	m_ulMyRank_Title;
	public UILabel	m_ulMyRank_Value;
	public UILabel	m_ulMyRank_ValueTitle;
	public UILabel	m_ulMyRank_Grade;
	
	public UILabel	m_ulBtnInfo;
	public UILabel	m_ulBtnRank;
	public UILabel	m_ulBtnRecord;
	
	public UILabel	m_uljoinParty;
	public UILabel	m_ulJoinPartyPower;
	public UILabel	m_ulJoinPartyPowerValue;

	public UILabel	m_ulCoolTimeValue;
	public UILabel	m_ulCountValue;
	public UILabel	m_ulCoolTimeGem;
	public UILabel	m_ulBtnCoolTime;
	public UILabel	m_ulBtnCount;
	
	public UILabel	m_ulTarget;
	public UILabel	m_ulBtnRefresh;
	public UILabel	m_ulMaxRankMsg;
	public UILabel	m_ulEditParty;
	
	/// <summary>
	/// One slot per opponent. The elements are filled in by Show, which instantiates a slot prefab
	/// for each index.
	/// </summary>
	public CpUI_BattleArena_PartyInfo[] m_cpTarget = new CpUI_BattleArena_PartyInfo[BattleArena.MAX_TARGETCNT];

	/// <summary>
	/// Room for five parties of six icons. UpdateUI_PartyInfo uses its length to bound the
	/// flattened party-slot index.
	/// </summary>
	public CpUI_UnitIcon[]				m_cpMyParty = new CpUI_UnitIcon[30];
	public UILabel[]					m_ulPartyNum = new UILabel[BattleArena.MAX_PARTYCNT];
	
	public TimeSpan	m_tRemainTime;
	public UISprite			m_usRecordAlram;
	public UISprite			m_usBtnCount;

	public UILabel	m_ulEndSeasonTime;
	public UISprite	m_usSeasonGiftBtn;
	public UILabel	m_ulSeasonRankBtn;
	public UILabel	m_ulPartyInfo;
	public UILabel	m_ulSeasonGift;
	public UILabel	m_ulBattleArenaTitle;
	
	public static CpUI_BattleArena Show(bool bShow, bool bDestroyImmediately = false)
	{
		// Hiding also closes every arena sub-window and clears Package.m_bStandby, so nothing
		// opened from the lobby stays up after it is gone.
		if(bShow == false)
		{
            if (m_This == null)
                return null;
            GameObject.Destroy(m_This.gameObject);
			m_This = null;
            CpUI_BattleArenaUserInfo.Show(false, BattleArena.m_Enemy);
            CpUI_BattleArena_Rank.Show(false, CpUI_BattleArena_Rank.eUIState.Rank);
            CpUI_BattleArena_UserInfo.Show(false, CpUI_BattleArena_UserInfo.eInfoType.RANK, -1);
			CpUI_BattleArena_Record.Show( false );
            CpUI_BattleArena_Preview.Show(false);
            Package.m_bStandby = false;
            return null;
		}		
        
		if(m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "BattleArena", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_BattleArena>();
			// Returns null when the loaded prefab has no CpUI_BattleArena component.
			if(m_This == null) {
				CpDebug.Log("CpUI_Chatting 없음 Prefabs/UI/BattleArena");
				return null;
			}
			
            // 대상
            GameObject goTargetPrefab = ResourceMgr.Load("UI", "BattleArena_Target_Slot_0", eLoadType.AssetBundle) as GameObject;
            int nTargetStartPosX = 315;
            int nTargetStartPosY = 140;
            // Slots start at (315, 140) and each is placed 90 units below the previous one: slot 0
            // at y 140, slot 1 at y 50, slot 2 at y -40. The slot index is written into the CpCmd
            // of the battle button and of the background, so their handlers know which opponent
            // was picked.
            for (int i = 0; i < BattleArena.MAX_TARGETCNT; ++i)
            {
                GameObject goTarget = GameObject.Instantiate(goTargetPrefab) as GameObject;
                goTarget.transform.parent = m_This.m_upTargetList.transform;
                goTarget.name = i.ToString();
                m_This.m_cpTarget[i] = goTarget.GetComponent<CpUI_BattleArena_PartyInfo>();
                m_This.m_cpTarget[i].m_goBattleBtn.GetComponent<CpCmd>().Value[0] = i;
                m_This.m_cpTarget[i].transform.FindChild("bg").FindChild("sprite_bg").GetComponent<CpCmd>().Value[0] = i;
                goTarget.transform.localPosition = new Vector3(nTargetStartPosX, nTargetStartPosY, 0.0f);
                nTargetStartPosY += -90;
            }

			// Parenting happens after the slots are built. Position and scale are then reset so
			// the screen sits at the UINormal root's origin at scale one.
			go.transform.parent = UIMgr.UINormal.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
		}
		
		// Runs on every Show(true), not only on creation, so class, texts and data refresh each
		// time the screen is shown again.
		BattleArena.ArenaClassUp();
		
		UpdateUI_KW();
		UpdateUI();
		
		return m_This;
	}

    public static void UpdateUI_KW()
    {
        if (m_This == null) return;

        Utility.SetTextWithFont(m_This.m_ulMyRank_Title, KW.Get("STR_MESSAGE_19"), true, true);
        Utility.SetTextWithFont(m_This.m_ulMyRank_ValueTitle, KW.Get("STR_MESSAGE_22"), true, true);

        Utility.SetTextWithFont(m_This.m_ulBtnInfo, KW.Get("STR_INFORMATION"), true, true);
        Utility.SetTextWithFont(m_This.m_ulBtnRank, KW.Get("STR_BA_RANKLIST"), true, true);
        Utility.SetTextWithFont(m_This.m_ulBtnRecord, KW.Get("STR_BATTLEINFO_LIST"), true, true);

        Utility.SetTextWithFont(m_This.m_uljoinParty, KW.Get("STR_BA_ENTRYPARTY"), true, true);
		Utility.SetTextWithFont(m_This.m_ulJoinPartyPower, KW.Get("STR_POWER_00"), true, true);

        Utility.SetTextWithFont(m_This.m_ulBtnCoolTime, KW.Get("STR_BA_RESETTINGTIME"), true, true);
        Utility.SetTextWithFont(m_This.m_ulBtnCount, KW.Get("STR_BA_RESETTINGNUMBER"), true, true);

		// The scale is reset before the text changes, so ResizeLabel_X, called with a 360 width
		// argument, always starts from the same base scale.
		m_This.m_ulTarget.transform.localScale = new Vector3(28, 28, 1);
        Utility.SetTextWithFont(m_This.m_ulTarget, KW.Get("STR_BA_OPPONENT"), true, true);
		CpLabel.ResizeLabel_X(m_This.m_ulTarget, 360);
		
        Utility.SetTextWithFont(m_This.m_ulBtnRefresh, KW.Get("STR_REFRESH_00"), true, true);

        Utility.SetTextWithFont(m_This.m_ulMaxRankMsg, KW.Get("STR_BA_GRANDCHASE"), true, true);
        Utility.SetTextWithFont(m_This.m_ulEditParty, KW.Get("STR_BA_PARTYFORMATION"), true, true);

        Utility.SetTextWithFont(m_This.m_ulPartyInfo, KW.Get("STR_TEAM_INFO"), true, true);
        Utility.SetTextWithFont(m_This.m_ulSeasonGift, KW.Get("STR_SEASON_REWARD"), true, true);
        Utility.SetTextWithFont(m_This.m_ulSeasonRankBtn, KW.Get("STR_BA_SEASONRANK00"), true, true);
        Utility.SetTextWithFont(m_This.m_ulBattleArenaTitle, KW.Get("STR_SEASON_INFO"), true, true);
        
        // Shows the gem price of a cooldown reset as "x" followed by the configured cost.
        Utility.SetTextWithFont(m_This.m_ulCoolTimeGem, "x" + Def.BATTLE_ARENA_INIT_COST_GEM.ToString(), true, true);
    }
	
	public static void UpdateUI()
	{
		if(m_This == null) return;

        // 나의 랭킹
        m_This.UpdateUI_MyInfo();

		m_This.UpdateUI_PartyInfo();
		
		// 대상 목록
		m_This.UpdateUI_TargetList();
		
		// 남은 정보
		m_This.UpdateUI_RemainInfo();
		
		// 버튼
		m_This.UpdateUI_InitBtn();
        // Called statically, so the record alarm can also be refreshed on its own from outside.
        UpdateUI_Alram();
	}
	
	public static void UpdateUI_Alram()
	{
		if(m_This == null) return;
		
        // The record alarm sprite simply mirrors the NewAlram.BattleArena flag.
        m_This.m_usRecordAlram.gameObject.SetActive(NewAlram.BattleArena);
	}
    
  	public void UpdateUI_RemainInfo()
	{
		string str = string.Empty;
		// The current count is tinted red when it is zero or below and white otherwise.
		if( User.data.byBattleArenaCnt <= 0 )
			str = "[FF0000]";
		else
			str = "[FFFFFF]";
			
		// The maximum is a base of 10 plus the VIP count bonus when that benefit applies. With a
		// bonus of 5 and 3 tries left, the label ends in "3 / 15".
		byte byCount = 10;
		if( User.IsVipBenefit( eVipBenefitType.eVBT_Count, eVipContentsType.eVCT_BattleArena ) )
			byCount += (byte)User.GetVipBenefit( eVipBenefitType.eVBT_Count, eVipContentsType.eVCT_BattleArena );
		Utility.SetTextWithFont(m_ulCountValue, KW.Get("STR_BA_CHALLENGENUMBER")
			                             + str + " "
			                             +User.data.byBattleArenaCnt.ToString()+"[FFFFFF] / "+byCount.ToString(), true, true);

        // Placeholder text; Update overwrites it every frame while the cooldown runs.
        Utility.SetTextWithFont(m_ulCoolTimeValue, "00:00", true, true); // 데이터 들어오기 전까진 그냥 "00:00"

		// 시즌 종료까지 남은 시간
		DateTime dtServer = new DateTime(1970, 1, 1, 9, 0, 0).AddSeconds((double)User.m_tCurServerTime);
		DateTime dtSeasonEnd;
		// The season ends at midnight on the first day of the next month, and December rolls over
		// into January of the next year. At 18:30 on day 29 of a 30-day month, the label gets 1
		// day, 5 hours and 30 minutes.
		if( dtServer.Month == 12 )
			dtSeasonEnd = new DateTime(dtServer.Year + 1, 1, 1, 0, 0, 0);
		else
			dtSeasonEnd = new DateTime(dtServer.Year, dtServer.Month + 1, 1, 0, 0, 0);
		TimeSpan tSeasonRemain = dtSeasonEnd - dtServer;
		Utility.SetTextWithFont(m_ulEndSeasonTime, string.Format(KW.Get("STR_SEASON_DAY"), tSeasonRemain.Days, tSeasonRemain.Hours, tSeasonRemain.Minutes), true, true);

		// During season settlement the gift button always uses Btn_RN05, and the reward check
		// below is skipped.
		if( BattleArena.CheckCalculateTime() )
		{
			m_This.m_usSeasonGiftBtn.spriteName = "Btn_RN05";
			return;
		}

		// Btn_RN02 is used only when the reward state is exactly 1 and the previous season ranking
		// is positive.
		if( User.BattleArenaData.bySeasonRewardState == 1 && User.BattleArenaData.nSeasonOldRanking > 0 )
			m_This.m_usSeasonGiftBtn.spriteName = "Btn_RN02";
		else
			m_This.m_usSeasonGiftBtn.spriteName = "Btn_RN05";
    }
	
	public void UpdateUI_MyInfo()
	{
        // 나의 랭킹
        eBA_Class eArenaClass = BattleArena.GetArenaClass(User.BattleArenaData.nRanking);

        // A ranking of 0 is shown as "-", while the class is still derived from that 0.
        if (User.BattleArenaData.nRanking == 0)
			Utility.SetTextWithFont(m_ulMyRank_Value, "-", true, true);
		else
			Utility.SetTextWithFont(m_ulMyRank_Value, User.BattleArenaData.nRanking.ToString(), true, true); 
		
		Utility.SetTextWithFont(m_ulMyRank_Grade, BattleArena.GetArenaClassString(eArenaClass),true,true);
		
		CpLabel.ResizeLabel(m_ulMyRank_Value, 0.0f);
		CpLabel.ResizeLabel(m_ulMyRank_Grade, 0.0f);
		
		string strBundle = "UITexture_Icon_Rank";
        string strTexture = BattleArena.GetArenaClassSpriteName(eArenaClass);
        CpTweenCmd.Texture(m_utArenaGrade.gameObject, strBundle, strTexture, 0.0f, false, eShader.Alpha);

        // Runs after the texture command so the UITexture resizes to the assigned texture's pixel
        // size.
        m_utArenaGrade.MakePixelPerfect();
    }
	
	// 목표 리스트
	public void UpdateUI_TargetList()
	{
		for(int i = 0; i < m_cpTarget.Length; i++)
		{
			// Slots beyond the enemy list, and slots whose entry is null, are hidden. The loop is
			// bounded by the slot array, not by the list.
			if(i >= BattleArena.m_aEnemy.Count
			|| BattleArena.m_aEnemy[i] == null)
				m_cpTarget[i].gameObject.SetActive(false);
			else
			{
				m_cpTarget[i].UpdateUI(BattleArena.m_aEnemy[i]);
				m_cpTarget[i].gameObject.SetActive(true);
			}
		}

		// 대상이 없고 내가 1위일 경우
		if(BattleArena.m_aEnemy.Count <= 0
		&& User.BattleArenaData.nRanking == 1)
		{
			for(int i = 0; i < m_cpTarget.Length; i++)
				m_cpTarget[i].gameObject.SetActive(false);
			m_goMaxRank.SetActive(true);
		}
		else
			m_goMaxRank.SetActive(false);
	}

    // 현재 참가 파티 정보
	public void UpdateUI_PartyInfo()
	{
		// First-entry party setup runs before the party is read, so the power total covers the
		// parties it prepares.
		if(Party.Check_FirstEnter(eParty.BattleArena))
		{
	    	Party.ProcFirstUIParty(eParty.BattleArena);
		}
		
		float			fPower = 0.0f;
		// The party count is recomputed before it bounds the loop below.
		BattleArena.CalcBattleArenaPartyCnt();
		for( int i = 0; i < BattleArena.PartyCnt; ++i )
		{
			CPartyInfo.CParty	cParty = User.aParty[(int)eParty.BattleArena][i];
			if( cParty == null ) continue;
			// Each party has six slots. Slots 0–4 are looked up as units by serial and slot 5 as a
			// pet. The flattened index is j + i*6, so party 2, slot 3 maps to 15; with 30 icons,
			// slots past the fifth party are skipped. Serials that resolve to no unit add nothing.
			for( int j = 0; j < 6; ++j )
			{
				if( j + (i * 6) >= m_This.m_cpMyParty.Length ) continue;
				CUnitInfo cUnit = null;
				if( j == 5 )	cUnit = User.GetPet( cParty[j].serial );
				else				cUnit = User.GetUnit( cParty[j].serial );
				if( cUnit == null ) continue;
				fPower += CUnit.Calc_Power( cUnit );
			}
		}
		// 파티 
		Utility.SetTextWithFont(m_ulJoinPartyPowerValue, ((int)fPower).ToString(),true,true);
    }
	
	
	public void UpdateUI_InitBtn()
	{
		if(m_This == null) return;
		
		// 쿨킹 타임 초기화
		if(BattleArena.Check_InitBtn(BattleArena.eInitType.Cooltime))
		{
			m_This.m_goInit_BtnCooltime.SetActive(true);
			m_This.m_goInit_InfoCooltime.SetActive(true);
		}
		else
		{
			m_This.m_goInit_BtnCooltime.SetActive(false);
			m_This.m_goInit_InfoCooltime.SetActive(false);
		}
		
		// 남은 횟수 초기화
		if(BattleArena.Check_InitBtn(BattleArena.eInitType.Remain))
		{
			m_This.m_goInit_BtnRemain.GetComponent<BoxCollider>().enabled = true;
			m_usBtnCount.spriteName = "Btn_RN02";
		}
		else
		{
			m_This.m_goInit_BtnRemain.GetComponent<BoxCollider>().enabled = false;
			m_usBtnCount.spriteName = "Btn_RN05";
		}
	}

	private void UpdateUI_Refresh()
	{
		// 쿨타임 체크
		TimeSpan tRemain = DateTime.Now - BattleArena.dtRefresh;
	}
	
	void Update()
	{
		if(m_This == null) return;
	
		// Remaining seconds are split into minutes and seconds, and hours are always printed as
		// "00". For 125.5 seconds left, min is 2.09 and sec is 5.5, giving "00:02:05".
		if(BattleArena.Check_InitBtn(BattleArena.eInitType.Cooltime))
		{
			float time = BattleArena.m_tCoolTime - Time.realtimeSinceStartup;
			float min = time / 60;
			float sec = time % 60;		

	        string strTime = "00";
	        strTime += ":";
	        strTime += ((int)min).ToString("D2");
	        strTime += ":";
	        strTime += ((int)sec).ToString("D2");
        	Utility.SetTextWithFont(m_ulCoolTimeValue, strTime, true, true);

			// Re-evaluated every frame of the cooldown, so the buttons react as soon as the check
			// changes.
			UpdateUI_InitBtn();
		}
		else if(BattleArena.Check_InitBtn(BattleArena.eInitType.Cooltime) == false)
		{
			if(m_goInit_BtnCooltime.activeSelf || m_goInit_InfoCooltime.activeSelf)
			{
				BattleArena.SendBattleArenaCountUpdateReq(2, -1);
			}
		}
	}
}
