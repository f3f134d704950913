/*
 * Drives the switch between the lobby and battle scenes as a small state machine held in static
 * fields. ChangeScene calls LeaveScene for the current scene, then either re-enters it in place or
 * does a full reload. A full reload records the new scene, shows the loading screen, clears UI,
 * sound, effect, icon and unit caches, and starts LoadingAndEnter on Main's coroutine runner. Once
 * the level has loaded, EnterScene builds the UI from the stored enter_ui and m_nSubstate. For
 * battle it then runs StageLoad, which steps the stage over 18 frames while filling the loading
 * gauge.
 */
using UnityEngine;
using System;
using System.Collections;

public class SceneMgr
{
    /// <summary>
    /// These are the Unity level names passed to LoadLevelAsync; BATTLE is used only when the stage
    /// table has no ResCode.
    /// </summary>
    const string LOBBY = "Lobby";
    const string BATTLE = "Stage1000";

    public static int m_nSubstate  = 0;

    /// <summary>
    /// Holds the stage table whose level was last loaded. It is set only when that table has a
    /// non-empty ResCode, and it is compared by reference to decide whether a battle can be reused.
    /// </summary>
    public static CStageData m_LoadedLevelTbl = null;

    static eScene m_eScene = eScene.CNT;
    /// <summary>
    /// Stays true until the first full Lobby load, which passes 1 instead of 0 to the loading
    /// screen.
    /// </summary>
    static bool m_bFrist = true;
    public static eScene CurScene
    {
        get { return m_eScene; }
    }
    public static eUI enter_ui = eUI.Battle;


    // <summary>
    // 막 구분지은 스테이트 엔터.
    // </summary>
    public static void EnterScene()
    {
        switch (m_eScene)
        {
            case eScene.Lobby:
                {
                    SoundMgr.PlayBGM(SoundMgr.BGM_LOBBY);
                    UIMgr.Show(enter_ui, m_nSubstate);
                    CpUI_Loading.Show(false, 0, false);
                }
                break;
            case eScene.Battle:
                {
                    UIMgr.Show(enter_ui, m_nSubstate);
                    // With a loading screen up, StageLoad spreads stage setup over frames;
                    // otherwise setup runs in one call and the loading screen is hidden at once.
                    if (CpUI_Loading.m_This != null)
                    {
                        Main.Instance.StartCoroutine(StageLoad());
                    }
                    else
                    {
                        Stage.Enter();
                        CpUI_Loading.Show(false, 0, false);
                    }
                }
                break;
        }

    }

    // <summary>
    // 막 구분지은 스테이트 나감.
    // </summary>
    public static void LeaveScene()
    {
        switch (m_eScene)
        {
            case eScene.Lobby:
                {
                    UnitMgr.ClearAll();
                    CLobby.Show(false);
                }
                break;
            case eScene.Battle:
                {
                    Stage.Leave();
                }
                break;
        }
    }

    public static void ChangeScene(eScene eType, eUI ui, bool bMustLoad = false, int nSubState = 0)
    {
        switch (eType)
        {
            case eScene.Lobby:
                if (m_eScene == eType && !bMustLoad)
                {
                    LeaveScene();
                    enter_ui = ui;
                    m_nSubstate = nSubState;
                    EnterScene();
                }
                else
                {
                    // LeaveScene runs before m_eScene changes, so the cleanup handler that runs is
                    // the one for the old scene.
                    LeaveScene();
                    m_eScene = eType;
                    if (m_bFrist)
                    {
                        CpUI_Loading.Show(true, 1, false);
                        m_bFrist = false;
                    }
                    else
                        CpUI_Loading.Show(true, 0, false);
                    UIMgr.DestroyAllUIImmediately();
                    SoundMgr.ClearAll();
                    EffectMgr.ClearAll();
                    IconResMgr.ClearAll();
                    UnitResMgr.ClearAll();
                    Resources.UnloadUnusedAssets();
                    GC.Collect();

                    // These are stored before the load starts because EnterScene reads them only
                    // once the level is ready.
                    enter_ui = ui;
                    m_nSubstate = nSubState;

                    Main.Instance.StartCoroutine(LoadingAndEnter(LOBBY));
                }
                break;
            case eScene.Battle:
                // Battle is re-entered without loading only if the same stage table that loaded
                // the current level is still set and its ResCode names that loaded level.
                if (m_eScene == eType && !bMustLoad && Stage.m_Stage.tbl != null
            && Stage.m_Stage.tbl == m_LoadedLevelTbl
            && Stage.m_Stage.tbl.ResCode!=string.Empty
            && Stage.m_Stage.tbl.ResCode == Application.loadedLevelName)
                {
                    LeaveScene();
                    enter_ui = ui;
                    m_nSubstate = nSubState;
                    EnterScene();
                }
                else
                {
                    LeaveScene();
                    m_eScene = eType;
                    string resCode = BATTLE;
                    if (Stage.m_Stage.tbl != null && Stage.m_Stage.tbl.ResCode != string.Empty)
                    {
                        m_LoadedLevelTbl = Stage.m_Stage.tbl;
                        resCode = Stage.m_Stage.tbl.ResCode;
                    }

                    CpUI_Loading.Show(true, 1, true);
                    UIMgr.DestroyAllUIImmediately();
                    SoundMgr.ClearAll();
                    EffectMgr.ClearAll();
                    IconResMgr.ClearAll();
                    UnitResMgr.ClearAll();
                    Resources.UnloadUnusedAssets();
                    GC.Collect();
                    enter_ui = ui;
                    m_nSubstate = nSubState;
                    Main.Instance.StartCoroutine(LoadingAndEnter(resCode));
                }
                break;
        }
    }
    public static IEnumerator LoadingAndEnter(string strResCode)
    {
        var request = Application.LoadLevelAsync(strResCode);
        yield return request;

        EnterScene();

        yield return null;
    }

    public static IEnumerator StageLoad()
    {
        // Example: steps 0 to 17 give fills from 0/17 to 17/17, so the gauge reaches exactly 1.0
        // on the last step, with one step per frame.
        for (int i = 0; i < 18; ++i)
        {
            if (CpUI_Loading.m_This != null)
            {
                CpUI_Loading.m_This.m_usGage.fillAmount = i / 17.0f;
            }
            Stage.Enter_Step(i);
            yield return null;
        }

        CpUI_Loading.Show(false, 0, false);
    }
}
