/*
 * Builds and drives a pop-up that shows daily attendance rewards on one of four tracks. The tracks
 * are a 28-day normal grid and three 8-day tracks (new, comeback and event), and the event track
 * reuses the comeback pane and cells. Show(true, n) creates the single instance on its first call,
 * lays out every cell, fades it in, stores the track in the static m_type and calls UpdateUI to
 * fill the cells from AttendanceTbl. Show(false, n) fades out and destroys the instance. While the
 * lobby attendance state holds and m_bCheck is false, it then calls ShowNextAttendance, which
 * opens the next active track in the order event, new, comeback, normal.
 */
using UnityEngine;

public class CpUI_Attendance : MonoBehaviour {

    /// <summary>
    /// The single live instance. Show(true) sets it after instantiating the prefab, and Show(false)
    /// clears it.
    /// </summary>
    public static CpUI_Attendance m_This;

    public UILabel m_Title;
    public UILabel m_NewTitle;
    public UILabel m_ComeBackTitle;


    public GameObject m_goNormalGrid;
    public GameObject m_goNewGrid;
    public GameObject m_goComeBackGrid;

    // 새로이 추가된 출석
    public UILabel m_ulRewardTitle;
    public UILabel m_ulRewardSubTitle;
    public UILabel m_ulRewardDesc;
    public UILabel m_ulNewRewardTitle;
    public UILabel m_ulNewRewardSubTitle;
    public UILabel m_ulNewRewardDesc;
    public UILabel m_ulComeBackRewardTitle;
    public UILabel m_ulComeBackRewardSubTitle;
    public UILabel m_ulComeBackRewardDesc;

    public GameObject m_EffectToday;
    public GameObject m_EffectTodayBig;

    /// <summary>
    /// Normal-track cells, laid out by Show in 7 columns by 4 rows; index i shows table row i + 1.
    /// </summary>
    public CpUI_Attendance_Slot[] m_aSlot = new CpUI_Attendance_Slot[28];

    /// <summary>
    /// New-track cells in 4 columns by 2 rows; index i shows table row i + 29.
    /// </summary>
    public CpUI_Attendance_Slot[] m_aNewSlot = new CpUI_Attendance_Slot[8];

    /// <summary>
    /// Shared by the comeback track (rows i + 37) and the event track (rows i + 45); each refresh
    /// overwrites the cells with the selected track's rows.
    /// </summary>
    public CpUI_Attendance_Slot[] m_aComeBackSlot = new CpUI_Attendance_Slot[8];

    /// <summary>
    /// Static, so it outlives each pop-up instance. It is set to true only when UpdateUI highlights
    /// today's normal-track slot, and nothing in this class sets it back. While it is false,
    /// closing a pop-up with a non-normal state chains to the next track.
    /// </summary>
    static bool m_bCheck = false;

    public GameObject m_goNormal;
    public GameObject m_goNew;
    public GameObject m_goComeBack;
    public UILabel m_ulNormalInfo;
    public UILabel m_ulNewInfo;
    public UILabel m_ulComeBackInfo;
    public UITexture m_utRewardhero;
    public GameObject m_HelpComeback;
    public GameObject m_HelpEvent;
    public GameObject m_goFinalreward;
    public CpUI_Attendance_Slot m_finalreward;

    /// <summary>
    /// Track shown most recently, kept after the instance is destroyed so ShowNextAttendance can
    /// choose what follows. It starts at eAT_CNT, which sends ShowNextAttendance to its default
    /// priority order.
    /// </summary>
    static eAttendanceType m_type = eAttendanceType.eAT_CNT;

    /// <summary>
    /// Opens the pop-up on the track after m_type, treating a count from 1 to 8 as an active 8-day
    /// track. For example, after eAT_NEW with byComeBackAttendanceCnt = 0, no comeback track is
    /// active, so it opens the normal grid with state 0.
    /// </summary>
    public static void ShowNextAttendance()
    {
        switch (m_type)
        {
            case eAttendanceType.eAT_EVENT:
                // After an event track, the new track goes next if active, then comeback, then
                // normal.
                if (User.data.byNewAttendanceCnt >= 1 && User.data.byNewAttendanceCnt <= 8) // New 출석
                {
                    CpUI_Attendance.Show(true, 1);
                }
                else if (User.data.byComeBackAttendanceCnt >= 1 && User.data.byComeBackAttendanceCnt <= 8) // ComeBack 출석
                {
                    CpUI_Attendance.Show(true, 2);
                }
                else
                {
                    CpUI_Attendance.Show(true, 0);
                }
                break;
            case eAttendanceType.eAT_NEW:
                if (User.data.byComeBackAttendanceCnt >= 1 && User.data.byComeBackAttendanceCnt <= 8) // ComeBack 출석
                {
                    CpUI_Attendance.Show(true, 2);
                }
                else
                {
                    CpUI_Attendance.Show(true, 0);
                }
                break;
            // After the normal or comeback track, only the normal grid is left to show.
            case eAttendanceType.eAT_NORMAL:
            case eAttendanceType.eAT_COMEBACK:
                CpUI_Attendance.Show(true, 0);
                break;
            // While m_type is still eAT_CNT and nothing has been shown yet, the first active track
            // is picked with event checked first.
            default:
                if (User.data.byEventAttendanceCnt >= 1 && User.data.byEventAttendanceCnt <= 8) // 이벤트 출석
                {
                    CpUI_Attendance.Show(true, 3);
                }
                else if (User.data.byNewAttendanceCnt >= 1 && User.data.byNewAttendanceCnt <= 8) // New 출석
                {
                    CpUI_Attendance.Show(true, 1);
                }
                else if (User.data.byComeBackAttendanceCnt >= 1 && User.data.byComeBackAttendanceCnt <= 8) // ComeBack 출석
                {
                    CpUI_Attendance.Show(true, 2);
                }
                else
                {
                    CpUI_Attendance.Show(true, 0);
                }
                break;
        }
    }

    // nState : 0 - 일반출석 , 1 - New출석 , 2 - ComeBack출석, 3 - 이벤트출석
    public static CpUI_Attendance Show(bool bShow, int nState = 0)
    {
        // Closing path: it returns null in every case, and nState names the track being closed,
        // which decides whether another track opens next.
        if (bShow == false)
        {
            if (m_This == null)
            {
                return null;
            }

            // The root and each child UIPanel fade to alpha 0 over 0.3 s; destruction is scheduled
            // at 0.4 s so it lands after the fade.
            CpTweenCmd.Alpha(m_This.gameObject, 0.3f, 0.0f, 0.0f, UITweener.Method.EaseOut, UITweener.Style.Once);
            UIPanel[] aPanel = m_This.gameObject.GetComponentsInChildren<UIPanel>();
            foreach (UIPanel panel in aPanel)
            {
                CpTweenCmd.Alpha(panel.gameObject, 0.3f, 0.0f, 0.0f, UITweener.Method.EaseOut, UITweener.Style.Once);
            }
            CpTweenCmd.Destroy(m_This.gameObject, 0.4f);
            // Cleared at once, so a Show(true) during the fade builds a fresh instance instead of
            // reusing the one being destroyed.
            m_This = null;

            // Chaining happens only in the lobby attendance state and before today's normal slot
            // is highlighted. Closing with state 0 (normal) never chains and ends the sequence.
            if (User.data.byAttendanceState == (int)eAttendance.LOBBY_SHOW && m_bCheck == false)
            {
                switch ((eAttendanceType)nState)
                {
                    case eAttendanceType.eAT_NEW:
                    case eAttendanceType.eAT_COMEBACK:
                    case eAttendanceType.eAT_EVENT:
                        // Returns before the lobby flag is cleared, so the flag stays set while
                        // the next attendance pop-up is open.
                        ShowNextAttendance();
                        return null;
                    default:
                        break;
                }
            }

            // Reached when no further track follows: the lobby's attendance flag is dropped and
            // the tutorial check runs.
            CpUI_LobbyEx.m_bAttendance = false;

            CpUI_LobbyEx.Check_Tutorial();

            return null;
        }
         
        // Runs only while no instance exists; later Show(true) calls skip the build and just
        // switch the track and refresh.
        if (m_This == null)
        {
            GameObject obj = ResourceMgr.Instantiate("UI", "Attendance");  // Prefab을 Load한 상태
            m_This = obj.GetComponent<CpUI_Attendance>();
            // If the prefab lacks this component, the instantiated object is left in place and
            // null is returned.
            if (m_This == null)
            {
                CpDebug.Log("CpUI_Store 없음 Prefabs/UI/Attendance");
                return null;
            }

            GameObject goSlot = ResourceMgr.Load("UI", "Attendance_Normal_slot") as GameObject;

            // nCol is advanced before the wrap test, and every seventh cell resets it to 0. So i =
            // 0 lands at (0, 0), i = 6 at (654, 0), i = 7 at (0, -112) and i = 27 at (654, -336).
            int nCol = 0;
            int nRow = 0;

            // Normal 일반출석 4x7
            for (int i = 0; i < 28; i++)
            {
                nCol += 109;
                GameObject goNew = GameObject.Instantiate(goSlot) as GameObject;
                goNew.transform.parent = m_This.m_goNormalGrid.transform;
                goNew.name = i.ToString();
                m_This.m_aSlot[i] = goNew.GetComponent<CpUI_Attendance_Slot>();

                if (i % 7 == 0)
                {
                    if (i != 0)
                    {
                        nRow -= 112;
                    }
                    nCol = 0;
                }
                goNew.transform.localPosition = new Vector3(nCol, nRow, -1.0f);
            }

            GameObject goSubSlot = ResourceMgr.Load("UI", "Attendance_etc_slot") as GameObject;

            // Same scheme with 4 columns 220 apart and rows 216 apart: i = 3 sits at (660, 0) and
            // i = 4 at (0, -216). These cells use z -9 instead of the normal cells' -1.
            int nNewCol = 0;
            int nNewRow = 0;

            // New 출석 4x2
            for (int i = 0; i < 8; i++)
            {
                nNewCol += 220;
                GameObject goNew = GameObject.Instantiate(goSubSlot) as GameObject;
                goNew.transform.parent = m_This.m_goNewGrid.transform;
                goNew.name = i.ToString();
                m_This.m_aNewSlot[i] = goNew.GetComponent<CpUI_Attendance_Slot>();

                if (i % 4 == 0)
                {
                    if (i != 0)
                    {
                        nNewRow -= 216;
                    }
                    nNewCol = 0;
                }
                goNew.transform.localPosition = new Vector3(nNewCol, nNewRow, -9.0f);
            }

            // Comeback cells use the same 4x2 layout and slot prefab, and the event track later
            // fills these same cells.
            int nComeBackCol = 0;
            int nComeBackRow = 0;

            // ComeBack 출석 4x2
            for (int i = 0; i < 8; i++)
            {
                nComeBackCol += 220;
                GameObject goNew = GameObject.Instantiate(goSubSlot) as GameObject;
                goNew.transform.parent = m_This.m_goComeBackGrid.transform;
                goNew.name = i.ToString();
                m_This.m_aComeBackSlot[i] = goNew.GetComponent<CpUI_Attendance_Slot>();

                if (i % 4 == 0)
                {
                    if (i != 0)
                    {
                        nComeBackRow -= 216;
                    }
                    nComeBackCol = 0;
                }
                goNew.transform.localPosition = new Vector3(nComeBackCol, nComeBackRow, -9.0f);
            }

            // Prefab을 Instantiate한 상태
            obj.transform.parent = UIMgr.UINormal.transform;
            // Position and scale are set after reparenting to the normal UI root, so they are
            // local to it.
            obj.transform.localPosition = new Vector3(0.0f, 0.0f, -400.0f);
            obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

            // Each child panel is forced to alpha 0 so it starts hidden, then tweened to 1 over
            // 0.3 s, matching the fade-out.
            CpTweenCmd.Alpha(m_This.gameObject, 0.3f, 1.0f, 0.0f, UITweener.Method.EaseOut, UITweener.Style.Once);
            UIPanel[] aPanel = m_This.gameObject.GetComponentsInChildren<UIPanel>();
            foreach (UIPanel panel in aPanel)
            {
                panel.alpha = 0.0f;
                CpTweenCmd.Alpha(panel.gameObject, 0.3f, 1.0f, 0.0f, UITweener.Method.EaseOut, UITweener.Style.Once);
            }
        }

        //0 일반출석, 1 New출석, 2 ComeBack출석, 3 이벤트출석
        m_type = (eAttendanceType)nState;

        // Runs on every Show(true), whether or not the instance is new, so switching tracks on a
        // live pop-up refreshes its content.
        m_This.UpdateUI();

        return m_This;
    }

    public void UpdateUI()
    {
        // Nothing is filled while the normal count is 0 or below, whichever track is selected, so
        // the cells keep their previous state.
        if (User.data.byAttendanceCnt <= 0)
        {
            return;
        }
        switch (m_type)
        {
            case eAttendanceType.eAT_NORMAL:
                // 일반 출석일 경우
                m_This.m_goNormal.SetActive(true);
                // The final-reward panel is hidden on every track except event.
                m_goFinalreward.SetActive(false);

                //1, 2, 3, 4, 5, 6, 7
                Utility.SetTextWithFont(m_Title, KW.Get("STR_EVENT_ATTENDANCE08"), true, true);
                Utility.SetTextWithFont(m_ulRewardTitle, KW.Get("STR_ATTENDANCE01"), true, true);
                Utility.SetTextWithFont(m_ulRewardSubTitle, KW.Get("STR_ATTENDANCE02"), true, true);
                Utility.SetTextWithFont(m_ulRewardDesc, KW.Get("STR_MSG_ATTENDANCE00"), true, true);
                Utility.SetTextWithFont(m_ulNormalInfo, KW.Get("STR_MSG_ATTENDANCENEW04"), true, true);
                CpLabel.ResizeLabel_X(m_Title, 270.0f);


                // Table rows 1 to 28 feed slots 0 to 27. A missing row, or a reward of 0 or less,
                // skips the slot and leaves its text, icon and mask as they were.
                for (int i = 0; i < 28; ++i)
                {
                    CAttendanceData tbl = AttendanceTbl.GetData(i + 1);
                    if (tbl == null)
                    {
                        continue;
                    }

                    int nReward = tbl.nRewardValue;
                    if (nReward <= 0)
                    {
                        continue;
                    }

                    Utility.SetTextWithFont(m_aSlot[i].m_Title, "X " + nReward.ToString(), true, true);
                    // Width limit of 86 for the narrow normal cell; the 8-day cells below use 220.
                    CpLabel.ResizeLabel_X(m_aSlot[i].m_Title, 86.0f);

                    // Unit rewards take their icon from the unit texture set and every other
                    // reward type from the item set.
                    if (tbl.rewardType == eREWARD_TYPE.UNIT)
                    {
                        CpTweenCmd.Texture(m_aSlot[i].m_Icon.gameObject, "UITexture_Icon_Unit", tbl.Icon, 0.0f, false, eShader.Alpha);
                    }
                    else
                    {
                        CpTweenCmd.Texture(m_aSlot[i].m_Icon.gameObject, "UITexture_Icon_Item", tbl.Icon, 0.0f, false, eShader.Alpha);
                    }

                    // The mask marks claimed days. With byAttendanceCnt = 3, slots 0 and 1 are
                    // masked, slot 2 is today and slots 3 onward stay clear.
                    if (i < User.data.byAttendanceCnt - 1)
                    {
                        m_aSlot[i].m_Mask.gameObject.SetActive(true);
                    }
                    else if (i == User.data.byAttendanceCnt - 1)
                    {
                        // Today is masked too unless this is the first lobby showing. Both today
                        // effects are hidden first so at most one ends up visible.
                        m_aSlot[i].m_Mask.gameObject.SetActive(true);
                        
                        m_EffectToday.SetActive(false);
                        m_EffectTodayBig.SetActive(false);

                        // On the first lobby showing only, today's slot stays unmasked and the
                        // effect moves to the slot's place in the pop-up (grid offset plus slot
                        // offset). m_bCheck is then set, so later refreshes mask today and closing
                        // no longer chains.
                        if (User.data.byAttendanceState == (int)eAttendance.LOBBY_SHOW && m_bCheck == false)
                        {
                            m_aSlot[i].m_Mask.gameObject.SetActive(false);
                            m_EffectToday.transform.localPosition = m_goNormalGrid.transform.localPosition + m_aSlot[i].gameObject.transform.localPosition;
                            m_EffectToday.SetActive(true);
                            m_bCheck = true;
                        }
                    }
                    else
                    {
                        m_aSlot[i].m_Mask.gameObject.SetActive(false);
                    }

                    // Indices 6, 13, 20 and 27 are the last cells of the four 7-day rows. Each
                    // call adds a fresh effect child to each of them, scaled by -1.1 and placed at
                    // z -20.
                    if (i == 6 || i == 13 || i == 20 || i == 27)
                    {
                        GameObject pObject = ResourceMgr.Load("Effect", "UI_Auto_Enable 1") as GameObject;
                        GameObject pEffect = GameObject.Instantiate(pObject) as GameObject;
                        pEffect.transform.parent = m_aSlot[i].transform;
                        pEffect.transform.localScale = new Vector3(-1.1f, -1.1f, -1.1f);
                        pEffect.name = "effect_" + i.ToString();
                        pEffect.transform.localPosition = new Vector3(0f, 0f, -20f);
                    }

                    // The slot keeps the row it now displays.
                    m_aSlot[i].tbl = tbl;
                }
                break;
            case eAttendanceType.eAT_NEW:
                // New 출석일 경우
                m_This.m_goNormal.SetActive(false);
                // Only the normal pane is switched off here; the comeback pane's active state is
                // not touched.
                m_This.m_goNew.SetActive(true);
                m_goFinalreward.SetActive(false);

                Utility.SetTextWithFont(m_This.m_NewTitle, KW.Get("STR_ATTENDANCENEW00"), true, true);
                Utility.SetTextWithFont(m_This.m_ulNewRewardTitle, KW.Get("STR_MSG_ATTENDANCENEW07"), true, true);
                Utility.SetTextWithFont(m_This.m_ulNewRewardSubTitle, KW.Get("STR_MSG_ATTENDANCENEW09"), true, true);
                Utility.SetTextWithFont(m_This.m_ulNewRewardDesc, KW.Get("STR_MSG_ATTENDANCE00"), true, true);
                // The info text formats the new-track count into its localized string and appends
                // a second localized line.
                Utility.SetTextWithFont(m_This.m_ulNewInfo, string.Format(KW.Get("STR_MSG_ATTENDANCENEW00"), User.data.byNewAttendanceCnt) + "\n" + KW.Get("STR_MSG_ATTENDANCENEW01"),  true, true);
                CpLabel.ResizeLabel_X(m_Title, 270.0f);

                // Rows 29 to 36 (i + 1 + 28) follow the 28 normal rows. Desc and Name are
                // per-language arrays indexed by Main.m_eLanguage.
                for (int i = 0; i < m_aNewSlot.Length; ++i)
                {
                    CAttendanceData tbl = AttendanceTbl.GetData(i + 1 + 28);
                    if (tbl == null)
                    {
                        continue;
                    }

                    int nReward = tbl.nRewardValue;
                    if (nReward <= 0)
                    {
                        continue;
                    }

                    // Cell text is the localized description followed by " X " and the amount, for
                    // example the description then " X 5" for a reward value of 5.
                    Utility.SetTextWithFont(m_aNewSlot[i].m_Title, tbl.Desc[(int)Main.m_eLanguage] + " X " + nReward.ToString(), true, true);
                    CpLabel.ResizeLabel_X(m_aNewSlot[i].m_Title, 220.0f);
                    Utility.SetTextWithFont(m_aNewSlot[i].m_ulDay, tbl.Name[(int)Main.m_eLanguage], true, true);

                    if (tbl.rewardType == eREWARD_TYPE.UNIT)
                    {
                        CpTweenCmd.Texture(m_aNewSlot[i].m_Icon.gameObject, "UITexture_Icon_Unit", tbl.Icon, 0.0f, false, eShader.Alpha);
                    }
                    else
                    {
                        CpTweenCmd.Texture(m_aNewSlot[i].m_Icon.gameObject, "UITexture_Icon_Item", tbl.Icon, 0.0f, false, eShader.Alpha);
                    }

                    // Same mask rule as the normal grid, driven by byNewAttendanceCnt.
                    if (i < User.data.byNewAttendanceCnt - 1)
                    {
                        m_aNewSlot[i].m_Mask.gameObject.SetActive(true);
                    }
                    else if (i == User.data.byNewAttendanceCnt - 1)
                    {
                        m_aNewSlot[i].m_Mask.gameObject.SetActive(true);

                        m_EffectToday.SetActive(false);
                        m_EffectTodayBig.SetActive(false);

                        // Unlike the normal track, m_bCheck is left unchanged here, so closing
                        // this track in the lobby still chains to the next one.
                        if (User.data.byAttendanceState == (int)eAttendance.LOBBY_SHOW && m_bCheck == false)
                        {
                            m_aNewSlot[i].m_Mask.gameObject.SetActive(false);
                            m_EffectTodayBig.transform.localPosition = m_goNewGrid.transform.localPosition + m_aNewSlot[i].gameObject.transform.localPosition;
                            m_EffectTodayBig.SetActive(true);
                        }
                    }
                    else
                    {
                        m_aNewSlot[i].m_Mask.gameObject.SetActive(false);
                    }

                    m_aNewSlot[i].tbl = tbl;
                }
                break;
            case eAttendanceType.eAT_COMEBACK:
                // ComeBack 출석일 경우
                m_This.m_goNormal.SetActive(false);
                // Comeback and event share this pane. The help objects, hero texture, label
                // positions and final-reward panel are what differ between them.
                m_This.m_goComeBack.SetActive(true);
                m_This.m_HelpComeback.SetActive(true);
                m_This.m_HelpEvent.SetActive(false);
                // The hero image is loaded from an asset bundle each time this track is refreshed.
                Texture pTexture = ResourceMgr.Load("UITexture_Etc", "Icon_Atendancecheck_returnhero", eLoadType.AssetBundle) as Texture;
                m_utRewardhero.mainTexture = pTexture;
                m_goFinalreward.SetActive(false);
                // Title labels sit at y -150 and -200 on this track; the event track moves them to
                // -170 and -215.
                m_ulComeBackRewardTitle.gameObject.transform.localPosition = new Vector3(0.0f, -150.0f, 0.0f);
                m_ulComeBackRewardSubTitle.gameObject.transform.localPosition = new Vector3(0.0f, -200.0f, 0.0f);
                Utility.SetTextWithFont(m_This.m_ComeBackTitle, KW.Get("STR_ATTENDANCENEW01"), true, true);
                Utility.SetTextWithFont(m_This.m_ulComeBackRewardTitle, KW.Get("STR_MSG_ATTENDANCENEW08"), true, true);
                Utility.SetTextWithFont(m_This.m_ulComeBackRewardSubTitle, KW.Get("STR_MSG_ATTENDANCENEW10"), true, true);
                Utility.SetTextWithFont(m_This.m_ulComeBackRewardDesc, KW.Get("STR_MSG_ATTENDANCE00"), true, true);
                Utility.SetTextWithFont(m_This.m_ulComeBackInfo, string.Format(KW.Get("STR_MSG_ATTENDANCENEW00"), User.data.byComeBackAttendanceCnt) + "\n" + KW.Get("STR_MSG_ATTENDANCENEW01"), true, true);
                CpLabel.ResizeLabel_X(m_Title, 270.0f);

                // Rows 37 to 44 (i + 1 + 36), directly after the new track's rows.
                for (int i = 0; i < m_aComeBackSlot.Length; ++i)
                {
                    CAttendanceData tbl = AttendanceTbl.GetData(i + 1 + 36);
                    if (tbl == null)
                    {
                        continue;
                    }

                    int nReward = tbl.nRewardValue;
                    if (nReward <= 0)
                    {
                        continue;
                    }

                    Utility.SetTextWithFont(m_aComeBackSlot[i].m_Title, tbl.Desc[(int)Main.m_eLanguage] + " X " + nReward.ToString(), true, true);
                    CpLabel.ResizeLabel_X(m_aComeBackSlot[i].m_Title, 220.0f);
                    Utility.SetTextWithFont(m_aComeBackSlot[i].m_ulDay, tbl.Name[(int)Main.m_eLanguage], true, true);

                    if (tbl.rewardType == eREWARD_TYPE.UNIT)
                    {
                        CpTweenCmd.Texture(m_aComeBackSlot[i].m_Icon.gameObject, "UITexture_Icon_Unit", tbl.Icon, 0.0f, false, eShader.Alpha);
                    }
                    else
                    {
                        CpTweenCmd.Texture(m_aComeBackSlot[i].m_Icon.gameObject, "UITexture_Icon_Item", tbl.Icon, 0.0f, false, eShader.Alpha);
                    }

                    // Mask rule driven by byComeBackAttendanceCnt.
                    if (i < User.data.byComeBackAttendanceCnt - 1)
                    {
                        m_aComeBackSlot[i].m_Mask.gameObject.SetActive(true);
                    }
                    else if (i == User.data.byComeBackAttendanceCnt - 1)
                    {
                        m_aComeBackSlot[i].m_Mask.gameObject.SetActive(true);

                        m_EffectToday.SetActive(false);
                        m_EffectTodayBig.SetActive(false);

                        // As with the new track, m_bCheck is not set here.
                        if (User.data.byAttendanceState == (int)eAttendance.LOBBY_SHOW && m_bCheck == false)
                        {
                            m_aComeBackSlot[i].m_Mask.gameObject.SetActive(false);
                            m_EffectTodayBig.transform.localPosition = m_goComeBackGrid.transform.localPosition + m_aComeBackSlot[i].gameObject.transform.localPosition;
                            m_EffectTodayBig.SetActive(true);
                        }
                    }
                    else
                    {
                        m_aComeBackSlot[i].m_Mask.gameObject.SetActive(false);
                    }

                    m_aComeBackSlot[i].tbl = tbl;
                }
                break;
            case eAttendanceType.eAT_EVENT:
                // 이벤트 출석일 경우
                m_This.m_goNormal.SetActive(false);
                m_This.m_goComeBack.SetActive(true);
                m_This.m_HelpComeback.SetActive(false);
                m_This.m_HelpEvent.SetActive(true);
                Texture pTexture2 = ResourceMgr.Load("UITexture_Etc", "Icon_Atendancecheck_eventhero", eLoadType.AssetBundle) as Texture;
                m_utRewardhero.mainTexture = pTexture2;
                // Only the event track shows the final-reward panel; it is filled below from the
                // last cell's row.
                m_goFinalreward.SetActive(true);
                m_ulComeBackRewardTitle.gameObject.transform.localPosition = new Vector3(0.0f, -170.0f, 0.0f);
                m_ulComeBackRewardSubTitle.gameObject.transform.localPosition = new Vector3(0.0f, -215.0f, 0.0f);
                Utility.SetTextWithFont(m_This.m_ComeBackTitle, KW.Get("STR_EVENT_ATTENDANCE03"), true, true);
                Utility.SetTextWithFont(m_This.m_ulComeBackRewardTitle, KW.Get("STR_EVENT_ATTENDANCE04"), true, true);
                Utility.SetTextWithFont(m_This.m_ulComeBackRewardSubTitle, KW.Get("STR_EVENT_ATTENDANCE05"), true, true);
                Utility.SetTextWithFont(m_This.m_ulComeBackRewardDesc, KW.Get("STR_MSG_ATTENDANCE00"), true, true);
                Utility.SetTextWithFont(m_This.m_ulComeBackInfo, string.Format(KW.Get("STR_MSG_ATTENDANCENEW00"), User.data.byEventAttendanceCnt) + "\n" + KW.Get("STR_EVENT_ATTENDANCE02"), true, true);
                CpLabel.ResizeLabel_X(m_Title, 270.0f);

                // Rows 45 to 52 (i + 1 + 44) fill the shared comeback cells.
                for (int i = 0; i < m_aComeBackSlot.Length; ++i)
                {
                    CAttendanceData tbl = AttendanceTbl.GetData(i + 1 + 44);
                    if (tbl == null)
                    {
                        continue;
                    }

                    int nReward = tbl.nRewardValue;
                    if (nReward <= 0)
                    {
                        continue;
                    }

                    Utility.SetTextWithFont(m_aComeBackSlot[i].m_Title, tbl.Desc[(int)Main.m_eLanguage] + " X " + nReward.ToString(), true, true);
                    CpLabel.ResizeLabel_X(m_aComeBackSlot[i].m_Title, 220.0f);
                    Utility.SetTextWithFont(m_aComeBackSlot[i].m_ulDay, tbl.Name[(int)Main.m_eLanguage], true, true);

                    if (tbl.rewardType == eREWARD_TYPE.UNIT)
                    {
                        CpTweenCmd.Texture(m_aComeBackSlot[i].m_Icon.gameObject, "UITexture_Icon_Unit", tbl.Icon, 0.0f, false, eShader.Alpha);
                        // For i = 7, the last of the 8 cells, the same icon and row also go to the
                        // final-reward slot. If that row is missing or its reward is 0 or less,
                        // the earlier continue skips this and the panel keeps its previous
                        // content.
                        if (i == m_aComeBackSlot.Length - 1)
                        {
                            CpTweenCmd.Texture(m_finalreward.m_Icon.gameObject, "UITexture_Icon_Unit", tbl.Icon, 0.0f, false, eShader.Alpha);
                            m_finalreward.tbl = tbl;
                        }
                    }
                    else
                    {
                        CpTweenCmd.Texture(m_aComeBackSlot[i].m_Icon.gameObject, "UITexture_Icon_Item", tbl.Icon, 0.0f, false, eShader.Alpha);
                        if (i == m_aComeBackSlot.Length - 1)
                        {
                            CpTweenCmd.Texture(m_finalreward.m_Icon.gameObject, "UITexture_Icon_Item", tbl.Icon, 0.0f, false, eShader.Alpha);
                            m_finalreward.tbl = tbl;
                        }
                    }

                    // Mask rule driven by byEventAttendanceCnt, and m_bCheck again stays
                    // unchanged.
                    if (i < User.data.byEventAttendanceCnt - 1)
                    {
                        m_aComeBackSlot[i].m_Mask.gameObject.SetActive(true);
                    }
                    else if (i == User.data.byEventAttendanceCnt - 1)
                    {
                        m_aComeBackSlot[i].m_Mask.gameObject.SetActive(true);

                        m_EffectToday.SetActive(false);
                        m_EffectTodayBig.SetActive(false);

                        if (User.data.byAttendanceState == (int)eAttendance.LOBBY_SHOW && m_bCheck == false)
                        {
                            m_aComeBackSlot[i].m_Mask.gameObject.SetActive(false);
                            m_EffectTodayBig.transform.localPosition = m_goComeBackGrid.transform.localPosition + m_aComeBackSlot[i].gameObject.transform.localPosition;
                            m_EffectTodayBig.SetActive(true);
                        }
                    }
                    else
                    {
                        m_aComeBackSlot[i].m_Mask.gameObject.SetActive(false);
                    }

                    m_aComeBackSlot[i].tbl = tbl;
                }
                break;
            // Any other m_type, such as the initial eAT_CNT, leaves the pop-up unfilled.
            default:
                break;
        }
    }
}
