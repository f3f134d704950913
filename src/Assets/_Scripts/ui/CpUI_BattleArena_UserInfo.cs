/*
 * Shows an arena user's lineup popup from one of three sources: the ranked user in
 * BattleArena.m_BAUserInfo, an enemy from BattleArena.m_aEnemy picked by index, or the local
 * player's arena parties. Show builds the prefab once and clones 30 unit icons into five party
 * rows of six. It then stores the type and the enemy index and refreshes. UpdateUI clears the
 * leader markers, sizes the window to the party count, fills the icons and total power from the
 * chosen source, and places the rank value after its title. The background heights read in Awake
 * are the base that every resize subtracts from.
 */
using UnityEngine;
//using KWrapper;
using NETWORK.Protocol;

public class CpUI_BattleArena_UserInfo : MonoBehaviour
{
    public GameObject m_goDescInfo;
    public GameObject m_goBtn;

    public CpUI_UnitIcon m_cpLeaderUnit;
    public UILabel m_ulLv;
    public UILabel m_ulName;
    public UILabel m_ulPowerTitle;
    public UILabel m_ulPowerValue;
    public UILabel m_ulRankTitle;
    public UILabel m_ulRankValue;
    public UILabel m_ulRankValueTitle;
    public UILabel m_ulBtn;

    /// <summary>
    /// The type picks the data source in UpdateUI, and the visible party count and button in
    /// UpdateUI_Win; CNT is handled by neither.
    /// </summary>
    public enum eInfoType
    {
        RANK = 0,
        ENEMY,
        PLAYER,    
        CNT,
    }
    public eInfoType m_eType;
    /// <summary>
    /// Index into BattleArena.m_aEnemy, read only in ENEMY mode, so callers pass the enemy's
    /// position as nValue.
    /// </summary>
    public int m_nEnemy;

    /// <summary>
    /// One entry per party row, five rows in all; row i owns icons 6*i to 6*i+5 of m_cpUnitIcon.
    /// </summary>
    public GameObject[] m_goParty = new GameObject[5];
    public GameObject[] m_goLeader = new GameObject[5];
    public GameObject[] m_goPartyNum = new GameObject[5];
    public GameObject m_goRoot;
    public UISprite m_usBG_Big;
    public UISprite m_usBG_Small;
    /// <summary>
    /// 30 icons, 5 parties times 6 slots, addressed as j + i*6; for example party 2, slot 5 is
    /// index 17. Show fills this array when it first creates the popup.
    /// </summary>
    [HideInInspector]
    public CpUI_UnitIcon[] m_cpUnitIcon = new CpUI_UnitIcon[30];

    /// <summary>
    /// The original Y scales of the two backgrounds, captured once in Awake. Each resize therefore
    /// starts from the full five-party height and not from the previous result.
    /// </summary>
    private float m_fBG_SmallBaseY;
    private float m_fBG_BigBaseY;

    void Awake()
    {
        m_fBG_SmallBaseY = m_usBG_Small.transform.localScale.y;
        m_fBG_BigBaseY = m_usBG_Big.transform.localScale.y;
    }

    public static CpUI_BattleArena_UserInfo m_This = null;
    /// <summary>
    /// Passing false destroys the popup and clears m_This. Icons are cloned only when the prefab is
    /// first created, so later Show(true) calls reuse them and only change the type, the enemy
    /// index and the content.
    /// </summary>
    public static CpUI_BattleArena_UserInfo Show(bool bShow, eInfoType eType = eInfoType.RANK, int nValue = -1)
    {
        if (false == bShow)
        {
            if (null == m_This)
                return null;

            Destroy(m_This.gameObject);
            m_This = null;

            return null;
        }

        if (m_This == null)
		{
			GameObject obj = ResourceMgr.Instantiate("UI","BattleArena_UserInfo", eLoadType.AssetBundle);
			
			m_This = obj.GetComponent<CpUI_BattleArena_UserInfo>();
			if (null == m_This)
			{
				CpDebug.Log(string.Format("CpUI_Chatting 없음 Prefabs/UI/BattleArena_UserInfo"));
				return null;
			}

            // icon 관련 초기화 (show 에서만 한다)
            GameObject tmpIcon = ResourceMgr.Load("UI", "slot_unit_icon_ba", eLoadType.AssetBundle) as GameObject;
            // The layer is set on the loaded template, so every clone made below starts on
            // GUI_TOP_TRAY.
            CpUI_WorldMap.Change_Layers(tmpIcon.transform, "GUI_TOP_TRAY");
            for (int i = 0; i < 5; ++i)
            {
                for (int j = 0; j < 6; ++j)
                {
                    GameObject tmp2 = GameObject.Instantiate(tmpIcon) as GameObject;
                    tmp2.transform.parent = m_This.m_goParty[i].transform;
                    // Each clone is named by its slot number within its party.
                    tmp2.name = j.ToString();
                    m_This.m_cpUnitIcon[j + (i * 6)] = tmp2.GetComponent<CpUI_UnitIcon>();
                    // Slot 5 is the sixth slot, which the player view reads with User.GetPet. It
                    // gets a smaller 90 icon and its own type, level, attribute and grade
                    // placement, while slots 0 to 4 use a 110 icon. All slots sit 127 apart on x,
                    // so slot 5 lands at 635.
                    if (5 == j)
                    {
                        tmp2.transform.localPosition = new Vector3( j * 127, 0f, -1f);
                        tmp2.transform.localScale = new Vector3(1f, 1f, 1f);
                        m_This.m_cpUnitIcon[j + (i * 6)].m_Icon.transform.localScale = new Vector3(90f, 90f, 1f);
                        m_This.m_cpUnitIcon[j + (i * 6)].m_Type.transform.localScale = new Vector3(22f, 37f, 1f);
                        m_This.m_cpUnitIcon[j + (i * 6)].m_Type.transform.localPosition = new Vector3(-40f, 38f, -1f);
                        m_This.m_cpUnitIcon[j + (i * 6)].m_Lv.transform.localScale = new Vector3(21f, 21f, 1f);
                        m_This.m_cpUnitIcon[j + (i * 6)].m_Lv.transform.localPosition = new Vector3(42f, -33f, -5f);
                        m_This.m_cpUnitIcon[j + (i * 6)].m_Attribute.transform.localScale = new Vector3(33f, 43f, 1f);
                        m_This.m_cpUnitIcon[j + (i * 6)].m_Attribute.transform.localPosition = new Vector3(-56f, -50f, 1f);
                        m_This.m_cpUnitIcon[j + (i * 6)].m_Grade.transform.localScale = new Vector3(105f, 30f, 1f);
                        m_This.m_cpUnitIcon[j + (i * 6)].m_Grade.transform.localPosition = new Vector3(0f, -70f, -30f);
                    }
                    else
                    {
                        tmp2.transform.localPosition = new Vector3(j * 127, 0f, -1f);
                        tmp2.transform.localScale = new Vector3(1f, 1f, 1f);
                        m_This.m_cpUnitIcon[j + (i * 6)].m_Icon.transform.localScale = new Vector3(110f, 110f, 1f);
                        m_This.m_cpUnitIcon[j + (i * 6)].m_Lv.transform.localScale = new Vector3(25f, 25f, 1f);
                        m_This.m_cpUnitIcon[j + (i * 6)].m_Lv.transform.localPosition = new Vector3(53f, -46f, -5f);
                        m_This.m_cpUnitIcon[j + (i * 6)].m_Grade.transform.localScale = new Vector3(105f, 30f, 1f);
                        m_This.m_cpUnitIcon[j + (i * 6)].m_Grade.transform.localPosition = new Vector3(0f, -70f, -30f);
                    }
                }
            }
			
			obj.transform.parent = UIMgr.UIClipping.transform;
			// Placed at z -150, a different depth from the -100 used by the rank and record
			// popups.
			obj.transform.localPosition = new Vector3 (0,0,-150);
			obj.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(obj);
		}

        m_This.m_eType = eType;
        // m_nEnemy is stored for every type but is only read by the ENEMY fill.
        m_This.m_nEnemy = nValue;

        m_This.UpdateUI_KW();
        m_This.UpdateUI();

        return m_This;
    }

    public void UpdateUI_KW()
    {
        Utility.SetTextWithFont(m_ulRankTitle, KW.Get("STR_BA_RANK01"), true);
        Utility.SetTextWithFont(m_ulBtn, KW.Get("STR_MSG_UNITINVEN_18"), true);
    }

    public void UpdateUI()
    {
        // 리더 지우기
        for (int i = 0; i < m_goLeader.Length; ++i)
        {
            m_goLeader[i].SetActive(false);
        }

        // The window is resized first. The per-type fill then re-enables the marker of each party
        // that has a leader, after the loop above has hidden them all.
        UpdateUI_Win();
        switch (m_eType)
        {
            case eInfoType.RANK:
                UpdateUI_RankInfo();
                break;
            case eInfoType.ENEMY:
                UpdateUI_EnemyInfo();
                break;
            case eInfoType.PLAYER:
                UpdateUI_PlayerInfo();
                break;
        }

        // Puts the rank value 20 units right of the title's drawn width, as x = title.x +
        // relativeSize.x * scale.x + 20. For example, a title at 10 with width 4 and scale 20
        // gives 110.
        Vector2 _relativeSize = m_ulRankTitle.relativeSize;
        float value_x = (_relativeSize.x) * m_ulRankTitle.transform.localScale.x;
        value_x = m_ulRankTitle.transform.localPosition.x + value_x + 20f;
        Vector3 pos = m_ulRankValue.transform.localPosition;
        pos.x = value_x;
        m_ulRankValue.transform.localPosition = pos;
    }

    public void UpdateUI_RankInfo()
    {
        // 텍스트 UI 갱신
        Utility.SetTextWithFont(m_ulRankValue, BattleArena.m_BAUserInfo.nRank.ToString(), true);
        Utility.SetTextWithFont(m_ulName, "Lv." + BattleArena.m_BAUserInfo.nLv.ToString() + " " + BattleArena.m_BAUserInfo.strName, false);

        // power 값 해주기
        float power = 0;

        // The rank view walks all five party rows, while the enemy and player views walk
        // BattleArena.PartyCnt rows.
        for (int i = 0; i < 5; ++i)
        {
            for (int j = 0; j < 6; ++j)
            {
                // A slot with no table data is empty: its icon is hidden and it adds no power.
                if (null == BattleArena.m_BAUserInfo.m_Party[i][j].unit.tbl)
                {
                    m_cpUnitIcon[j + (i * 6)].gameObject.SetActive(false);
                    continue;
                }

                // power 체크
                power += CUnit.Calc_Power(BattleArena.m_BAUserInfo.m_Party[i][j].unit);
                // icon UI 갱신
                m_cpUnitIcon[j + (i * 6)].UpdateUI(BattleArena.m_BAUserInfo.m_Party[i][j].unit, true, true, true);
                // The party's leader marker moves onto the leader's icon; if several slots are
                // flagged, the last one in the row decides the position.
                if (BattleArena.m_BAUserInfo.m_Party[i][j].bLeader)
                {
                    m_goLeader[i].SetActive(true);
                    m_goLeader[i].transform.localPosition = m_cpUnitIcon[j + (i * 6)].transform.localPosition;
                }
            }
        }

        // 리더 갱신
        m_cpLeaderUnit.UpdateUI(BattleArena.m_BAUserInfo.CurParty.Leader, true, true, true);

        // power 갱신
        Utility.SetTextWithFont(m_ulPowerValue, power.ToString(), true);

        UpdateUI_LabelPos();
    }

    /// <summary>
    /// Fills the view the same way as the rank view, but for the enemy at m_nEnemy, and without the
    /// label layout call at the end.
    /// </summary>
    public void UpdateUI_EnemyInfo()
    {
        // 텍스트 UI 갱신
        Utility.SetTextWithFont(m_ulRankValue, BattleArena.m_aEnemy[m_nEnemy].nRank.ToString(), true);
        Utility.SetTextWithFont(m_ulName, "Lv." + BattleArena.m_aEnemy[m_nEnemy].nLv.ToString() + " " + BattleArena.m_aEnemy[m_nEnemy].strName, false);

        // power 값 해주기
        float power = 0;

        for (int i = 0; i < BattleArena.PartyCnt; ++i)
        {
            for (int j = 0; j < 6; ++j)
            {
                if (null == BattleArena.m_aEnemy[m_nEnemy].m_Party[i][j].unit.tbl)
                {
                    m_cpUnitIcon[j + (i * 6)].gameObject.SetActive(false);
                    continue;
                }

                // power 체크
                power += CUnit.Calc_Power(BattleArena.m_aEnemy[m_nEnemy].m_Party[i][j].unit);

                // icon UI 갱신
                m_cpUnitIcon[j + (i * 6)].UpdateUI(BattleArena.m_aEnemy[m_nEnemy].m_Party[i][j].unit, true, true, true);
                if (BattleArena.m_aEnemy[m_nEnemy].m_Party[i][j].bLeader)
                {
                    m_goLeader[i].SetActive(true);
                    m_goLeader[i].transform.localPosition = m_cpUnitIcon[j + (i * 6)].transform.localPosition;
                }
            }
        }

        // 리더 갱신
        m_cpLeaderUnit.UpdateUI(BattleArena.m_aEnemy[m_nEnemy].CurParty.Leader, true, true, true);

        // power 갱신
        Utility.SetTextWithFont(m_ulPowerValue, power.ToString(), true);
    }

    /// <summary>
    /// Builds the local player's view from the battle arena sortie parties in User.aParty. Each
    /// slot's serial is looked up among the owned units, or among the pets for slot 5. This is the
    /// only view that re-enables each icon it finds, so an icon hidden by an earlier refresh shows
    /// again.
    /// </summary>
    public void UpdateUI_PlayerInfo()
    {
        // 텍스트 UI 갱신
        Utility.SetTextWithFont(m_ulRankValue, User.BattleArenaData.nRanking.ToString(), true);
        Utility.SetTextWithFont(m_ulName, "Lv." + User.data.byLevel.ToString() + " " + User.data.chName, true);

        // power 값 해주기
        float power = 0;

        for (int i = 0; i < BattleArena.PartyCnt; ++i)
        {
            CPartyInfo.CParty party = User.aParty[(int)eSORTIE_TYPE.BATTLE_ARENA][i];
            // A missing party row is skipped entirely, so its icons keep their previous state and
            // add no power.
            if (null == party)
                continue;
            for (int j = 0; j < 6; ++j)
            {
                CUnitInfo unitInfo = null;
                if (5 == j)
                {
                    unitInfo = User.GetPet(party[j].serial);
                }
                else
                {
                    unitInfo = User.GetUnit(party[j].serial);
                }
                if (unitInfo == null)
                {
                    // A slot whose serial matches no owned unit or pet is hidden.
                    m_This.m_cpUnitIcon[j + (i * 6)].gameObject.SetActive(false);
                    continue;
                }

                // icon UI 갱신
                m_cpUnitIcon[j + (i * 6)].UpdateUI(unitInfo, true, true, true);
                if (party[j].bLeader)
                {
                    m_goLeader[i].SetActive(true);
                    m_goLeader[i].transform.localPosition = m_cpUnitIcon[j + (i * 6)].transform.localPosition;
                }
                m_cpUnitIcon[j + (i * 6)].gameObject.SetActive(true);
                power += CUnit.Calc_Power(unitInfo);
            }
        }

        // power 갱신
        Utility.SetTextWithFont(m_ulPowerValue, power.ToString(), true);

        // 리더 갱신
        CUnitInfo leaderUnit = User.aParty[(int)eSORTIE_TYPE.BATTLE_ARENA].CurParty.Leader;
        // When the current arena party has no leader, the big leader icon is hidden instead of
        // drawn.
        if (null == leaderUnit)
        {
            m_cpLeaderUnit.gameObject.SetActive(false);
        }
        else
        {
            m_cpLeaderUnit.UpdateUI(leaderUnit, true, true, true);
        }
    }

    public void UpdateUI_LabelPos()
    {
    }

    /// <summary>
    /// Decides how many of the five party rows to show and shrinks the window to match. In RANK
    /// mode the count comes from the ranked user's rank through BattleArena.CalcBattleArenaPartyCnt
    /// and the button is shown. The other two modes use BattleArena.PartyCnt and hide the button.
    /// </summary>
    public void UpdateUI_Win()
    {
        // 보여줄 파티 갯수 확인
        int party_cnt = 0;
        switch(m_eType)
        {
            case eInfoType.RANK:
                party_cnt = BattleArena.CalcBattleArenaPartyCnt(BattleArena.m_BAUserInfo.nRank);
                m_goBtn.SetActive(true);
                break;
            case eInfoType.ENEMY:
                party_cnt = BattleArena.PartyCnt;
                m_goBtn.SetActive(false);
                break;
            case eInfoType.PLAYER:
                party_cnt = BattleArena.PartyCnt;
                m_goBtn.SetActive(false);
                break;
        }

        // 보여주는 파티 갯수에 맞게 창 조정
        for (int i = 0; i < 5; ++i)
        {
            if (i < party_cnt)
            {
                m_goParty[i].SetActive(true);
                m_goPartyNum[i].SetActive(true);
            }
            else
            {
                m_goParty[i].SetActive(false);
                m_goPartyNum[i].SetActive(false);
            }
        }

        // Each hidden row removes 92 from both background heights and lowers the root by half of
        // that, 46. For example, 3 parties shrink the backgrounds by 184 and set the root's y to
        // -92. With 5 parties both heights return to the Awake values and the root's y is 0.
        m_usBG_Small.transform.localScale = new Vector3(m_usBG_Small.transform.localScale.x, m_fBG_SmallBaseY - (92 * (5 - party_cnt)), 1f);
        m_usBG_Big.transform.localScale = new Vector3(m_usBG_Big.transform.localScale.x, m_fBG_BigBaseY - (92 * (5 - party_cnt)), 1f);
        m_goRoot.transform.localPosition = new Vector3(m_goRoot.transform.localPosition.x, -(46 * (5 - party_cnt)), m_goRoot.transform.localPosition.z);
    }
}
