/*
 * Shows an energy gauge, a type icon and a skill selection marker over a raid object unit.
 * InitHeadInfo instantiates a new prefab on each call, with no pooling. It binds the unit and
 * sizes the gauge from the unit's maximum energy. LateUpdate then keeps the anchor over the unit
 * and updates the gauge with a trailing bar.
 */
using UnityEngine;

public class Headinfo_RaidObject : MonoBehaviour
{
    public UIAnchor         m_HeadInfoRoot;
    public UISprite         m_HPGage;
    public UISprite         m_HPGageAfter;
    public GameObject		m_Select;
    public GameObject       m_Select_Skill;
    public UISprite			m_Type;
    public UISprite[]       m_aBuff = new UISprite[3];
    public UISprite[]       m_aDebuff = new UISprite[3];

    CUnit m_Unit;

    /// <summary>
    /// Returns null when there is no UI camera or the prefab fails to instantiate. Both selection
    /// markers start hidden.
    /// </summary>
    public static Headinfo_RaidObject InitHeadInfo(CUnit Unit)
    {
        if (UIMgr.UICamera == null)
        {
            CpDebug.Log("Not Find UICamera");
            return null;
        }

        GameObject prefab = ResourceMgr.Instantiate("UI", "HeadInfo_RaidObject");
        if (prefab == null)
        {
            return null;
        }
        Headinfo_RaidObject headInfo = prefab.GetComponent<Headinfo_RaidObject>();

        headInfo.transform.parent = UIMgr.UICamera.transform;
        headInfo.transform.localScale   = Vector3.one;
        headInfo.m_Unit                 = Unit;
        headInfo.m_Select.SetActive(false);
        headInfo.m_Select_Skill.SetActive(false);
        
        GameObject goGage_HP      = headInfo.transform.Find("panel/gage_hp").gameObject;

        UISprite slHP             = goGage_HP.transform.Find("sprite").GetComponent<UISprite>();
        if (slHP == null)
        {
            CpDebug.Log("Not Find UISlider m_HPGageBar");
        }
        // Only the unit code "Ballista0" gets the ballista icon; every other code gets the breaker
        // icon.
        if (Unit.Tbl.Code == "Ballista0")
        {
            headInfo.m_Type.spriteName = "Img_ballista";
        }
        else
        {
            headInfo.m_Type.spriteName = "Img_breaker";
        }
        UISprite slHPAfter      = headInfo.transform.Find("panel/sprite_gage_after").GetComponent<UISprite>();

        // The trailing bar sprite is sized to the inner rectangle of its atlas sprite.
        Vector3 ulVec           = slHPAfter.transform.localScale;
        ulVec.x                 = slHPAfter.GetAtlasSprite().inner.width;
        ulVec.y                 = slHPAfter.GetAtlasSprite().inner.height;
        slHPAfter.transform.localScale = ulVec;
        
        // The gauge length rounds max energy up to a multiple of 50, is capped at 500 and is kept
        // at least 1. Example: 120 energy gives ceil(2.4) * 50 = 150.
        float      nGageLength  = headInfo.m_Unit.RaidInfo.nMaxEnergy / 50.0f;
        nGageLength             = Mathf.Ceil(nGageLength);
        nGageLength             *= (50.0f);
        if (nGageLength > (50.0f * 10.0f))
            nGageLength = (50.0f * 10.0f);
        if (nGageLength <= 0.0f)
            nGageLength = 1.0f;
        ulVec = slHP.transform.localScale; ulVec.x = nGageLength; slHP.transform.localScale = ulVec;

        // The parent is scaled by 105 / length, so the bar always spans 105. Example: a length of
        // 150 gives 0.7, and a zero-energy unit's length of 1 gives 105.
        ulVec = goGage_HP.transform.localScale; ulVec.x = (105 / nGageLength); goGage_HP.transform.localScale = ulVec;
        
        // 클릭 명령(CpCmd) 값: 유닛 종류, 파티 위치
        CpCmd cpCmd = headInfo.GetComponent<CpCmd>();
        cpCmd.Value[0] = (int)headInfo.m_Unit.UnitType;
        cpCmd.Value[1] = headInfo.m_Unit.m_ePartyPos;

        return headInfo;
    }

    public void Show(bool bShow = true)
    {
        gameObject.SetActive(bShow);
    }

    public void LateUpdate()
    {
        if (m_Unit == null || m_HeadInfoRoot == null || m_Unit.gameObject == null || Stage.m_ActorCamera == null)
            return;

        Vector3 vPos = new Vector3();                           // 헤드인포의 Z값은 카메라와의 거리가 멀수록 높게 해준다.
        vPos = m_Unit.gameObject.transform.position;         // 캐릭터 위치
        // The anchor sits 2 units above the unit, converted to a 0 to 1 screen offset. Unlike
        // HeadInfo, this class leaves the depth unchanged.
        vPos.y += 2f;                                         // 캐릭터 머리 위치
        vPos = Stage.m_ActorCamera.cam.WorldToScreenPoint(vPos);
        m_HeadInfoRoot.relativeOffset.x = vPos.x / Screen.width;
        m_HeadInfoRoot.relativeOffset.y = vPos.y / Screen.height;

        // The fill is one minus the current share of max energy; for example, 30 of 120 gives
        // 0.75. A zero maximum leaves the fill untouched.
        if (m_Unit.RaidInfo.nMaxEnergy != 0)
        {
            m_HPGage.fillAmount = 1.0f - ((float)m_Unit.RaidInfo.nCurEnergy / (float)m_Unit.RaidInfo.nMaxEnergy);
        }
        // The trailing bar rises toward the fill at 0.7 per second and is clamped to it, but drops
        // to it at once when the fill shrinks.
        if (m_HPGage.fillAmount > m_HPGageAfter.fillAmount)
        {
            m_HPGageAfter.fillAmount += Time.deltaTime * 0.7f;

            if (m_HPGageAfter.fillAmount > m_HPGage.fillAmount)
                m_HPGageAfter.fillAmount = m_HPGage.fillAmount;
        }
        else if (m_HPGage.fillAmount < m_HPGageAfter.fillAmount)
            m_HPGageAfter.fillAmount = m_HPGage.fillAmount;
    }

    /// <summary>
    /// Toggles only the skill selection marker, and only when its active state differs from bShow.
    /// </summary>
    public void ShowSelect(bool bShow)
    {
        if (m_Select_Skill == null)
            return;

        if (NGUITools.GetActive(m_Select_Skill) != bShow)
            m_Select_Skill.SetActive(bShow);
    }

    void Start()
    {

    }

    void Update()
    {

    }

}
