/*
 * Shows the endless dungeon party panel as one shared instance built from a cached prefab, and
 * fills its team, choice, defeat, give-up and toggle labels with localized text. Show only creates
 * or destroys the panel. The static update methods read m_This directly, so Show(true) has to
 * succeed before they are called.
 */
using UnityEngine;
//using KWrapper;

public class CpUI_BattleEndless : MonoBehaviour
{
    public static  CpUI_BattleEndless m_This = null;

    public CpUI_Battle_ED_Party[] m_aED_Pary = new CpUI_Battle_ED_Party[5];
    public GameObject m_goEndlessDungeon;
    public UILabel[] m_aSelectLabel = new UILabel[4]; // "STR_CHOICE" 선택
    public UILabel[] m_ulTeamDie = new UILabel[4];
    public Collider[] m_goButtonCollider = new UnityEngine.Collider[4];
    public UILabel m_ulGiveUp; // "STR_ENDLESSDUNGEON_01" 포기한다
    public UILabel m_ulStringPartytoggle;
    static float m_fPower;

    /// <summary>
    /// Cached prefab from the asset bundle. Show loads it when needed, and ReleaseRes only drops
    /// the reference without touching an open panel.
    /// </summary>
    private static GameObject m_Res = null;
    public static void LoadRes()
    {
        m_Res = ResourceMgr.Load("UI", "Endless_UI", eLoadType.AssetBundle) as GameObject;
    }

    public static void ReleaseRes()
    {
        m_Res = null;
    }

    public static CpUI_BattleEndless Show(bool bShow)
    {
        if (false == bShow)
        {
            if( null == m_This)
                return null;

            Destroy(m_This.gameObject);
            m_This = null;

            return null;
        }

        if (m_This == null)
        {
            if (null == m_Res)
            {
                LoadRes();
            }
            // If the load still yields nothing, Show returns null and no instance is created.
            if (null == m_Res)
                return null;

            GameObject obj = GameObject.Instantiate(m_Res) as GameObject;
         
            m_This = obj.GetComponent<CpUI_BattleEndless>();
            if (null == m_This)
            {
                return null;
            }

            obj.transform.parent = UIMgr.UIClipping.transform;
            // Unlike the arena popups, there is no UIMgr.AdjustUISize call here, and z stays at 0.
            obj.transform.localPosition = new Vector3(0, 0, 0);
            obj.transform.localScale = Vector3.one;
        }

        return m_This;
    }

    /// <summary>
    /// Hides the endless dungeon object and then refreshes every label on the panel.
    /// </summary>
    public static void UpdateUI_EndlessDungeon_PartySelect()
    {
        m_This.m_goEndlessDungeon.SetActive(false);
        UpdateUI_KW();
    }

    public static void UpdateUI_KW()
    {
        // Team names are set for party entries 0 to 3; entry 4 of the five-entry array keeps
        // whatever text it already had.
        Utility.SetTextWithFont(m_This.m_aED_Pary[0].m_ulTeam, KW.Get("STR_MSG_UNITINVEN_04"), true);
        Utility.SetTextWithFont(m_This.m_aED_Pary[1].m_ulTeam, KW.Get("STR_MSG_UNITINVEN_05"), true);
        Utility.SetTextWithFont(m_This.m_aED_Pary[2].m_ulTeam, KW.Get("STR_MSG_UNITINVEN_06"), true);
        Utility.SetTextWithFont(m_This.m_aED_Pary[3].m_ulTeam, KW.Get("STR_MSG_UNITINVEN_07"), true);
        for (int i = 0; i < m_This.m_aSelectLabel.Length; ++i)
        {
            Utility.SetTextWithFont(m_This.m_aSelectLabel[i], KW.Get("STR_CHOICE"), true);
        }
        for (int i = 0; i < m_This.m_ulTeamDie.Length; ++i)
        {
            // Each defeat label is prefixed with a red color tag.
            Utility.SetTextWithFont(m_This.m_ulTeamDie[i], "[ff0000]" + KW.Get("STR_ENDLESSDUNGEON_02"), true);
        }
        Utility.SetTextWithFont(m_This.m_ulGiveUp, KW.Get("STR_ENDLESSDUNGEON_01"), true);
        Utility.SetTextWithFont(m_This.m_ulStringPartytoggle, KW.Get("STR_ENDLESSDUNGEON_00"), true);
    }
}
