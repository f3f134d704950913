/*
 * Floats a health bar, buff icons and speech bubbles over a unit in the UI camera's space.
 * Instances come from a static pool of inactive prefabs: InitHeadInfo takes one through New and
 * binds it to a unit, and Delete hides it and hands it back. Each LateUpdate advances the speech
 * bubbles queued by ProcMent, projects the unit's head position into the anchor's screen offset
 * and depth, and redraws the health and shield gauges with a trailing bar. UpdateUI_BuffDebuff
 * fills the icon slots from the unit's buff list, while UpdateUI_BuffDebuffAlram spawns a
 * short-lived floating label for a newly added buff.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeadInfo : MonoBehaviour
{
    /// <summary>
    /// One queued speech bubble. Its times are absolute Time.time values, and bStart and bEnd mark
    /// which stages LateUpdate has already run.
    /// </summary>
    public class cMentInfo
    {
        public bool bStart;
        public bool bEnd;
        public float fStartDelay;
        public float fEndTime;
        public Color color;
        public Color efxColor;
        public string ment;
        public string sprName;

        public cMentInfo()
        {
        }

        /// <summary>
        /// Resets to white text with a black effect color, empty text and sprite name, and neither
        /// stage run.
        /// </summary>
        public void Init()
        {
            fStartDelay = 0.0f;
            fEndTime = 0.0f;
            color = new Color(1, 1, 1);
            efxColor = new Color(0, 0, 0);
            ment = string.Empty;
            sprName = string.Empty;
            bStart = false;
            bEnd = false;
        }
    }

    public UIAnchor			m_HeadInfoRoot;
    public UIPanel          m_Panel;  
    public UISprite         m_HPGage;
    public UISprite         m_HPGageAfter;
    public UISprite         m_HPGage_Shield;
    /// <summary>
    /// These are parallel arrays of eight slots: m_aBuff holds the buff icon, and m_aBuffT holds
    /// the buff or debuff frame drawn with it at the same index.
    /// </summary>
    public UITexture[]      m_aBuff = new UITexture[8];
    public UITexture[]      m_aBuffT = new UITexture[8];
    public GameObject       m_goBuffTop;
    public GameObject       m_goBuffBottom;
    public GameObject		m_Ment;
    public UILabel			m_MentText;
    public UISprite         m_MentBG;
    public BoxCollider		m_ClickCollider;
    /// <summary>
    /// Holds pending speech bubbles, which LateUpdate shows, ends and removes in turn.
    /// </summary>
    public List<cMentInfo>  m_MentInfo = new List<cMentInfo>();
    bool                    m_bShow;
    float                   m_fLastShowTime;
    CUnit m_Unit;
    float m_fMentEndTime;

    /// <summary>
    /// This is the free pool and holds only inactive instances; Add and Delete put instances in,
    /// and New takes them out.
    /// </summary>
    public static List<HeadInfo> m_aHeadInfo = new List<HeadInfo>();
    public static void Init()
    {
        // 12개의 헤드인포 만들어 놓자.
        m_aHeadInfo.RemoveAll(h => h == null);
        for (int i = 0; i < 12; i++)
            Add();
    }

    public static void SetScaleAllHeadInfo(float fScale = 1.0f)
    {
        for (int i = 0; i < m_aHeadInfo.Count; ++i)
        {
            m_aHeadInfo[i].transform.localScale = new Vector3(fScale, fScale, fScale);
        }
        // FindObjectsOfType returns only active objects, so this second pass reaches the instances
        // in use, which are not in the pool.
        HeadInfo[] aActive = FindObjectsOfType<HeadInfo>();
        for (int i = 0; i < aActive.Length; ++i)
        {
            aActive[i].transform.localScale = new Vector3(fScale, fScale, fScale);
        }
    }

    /// <summary>
    /// Instantiates one more prefab into the pool; on failure it logs and leaves the pool
    /// unchanged.
    /// </summary>
    public static void Add()
    {
        GameObject go = ResourceMgr.Instantiate("UI", "HeadInfo_Default");
        if (go == null)
        {
            CpDebug.Log("Instantiate 실패 Prefabs/UI/HeadInfo");
            return;
        }
        HeadInfo headInfo = go.GetComponent<HeadInfo>();

        headInfo.m_ClickCollider.enabled = false;

        headInfo.transform.parent = UIMgr.UICamera.transform;
        headInfo.transform.localScale = Vector3.one;

        headInfo.gameObject.SetActive(false);
        m_aHeadInfo.Add(headInfo);
    }
    public static HeadInfo New()
    {
        // An empty pool grows by one before the front entry is taken.
        if (m_aHeadInfo.Count <= 0)
        {
            Add();
        }
        HeadInfo headInfo = m_aHeadInfo[0];
        m_aHeadInfo.RemoveAt(0);
        headInfo.gameObject.SetActive(true);
        return headInfo;
    }
    public static void Delete(HeadInfo headInfo)
    {
        if (headInfo == null)
            return;
        // A null argument is ignored. Otherwise the instance is hidden and returned to the pool,
        // and its unit binding stays as it was until the next InitHeadInfo.
        headInfo.gameObject.SetActive(false);
        m_aHeadInfo.Add(headInfo);
    }

    /// <summary>
    /// Takes a pooled instance for Unit and prepares it hidden at alpha 0; returns null when there
    /// is no UI camera.
    /// </summary>
    public static HeadInfo InitHeadInfo(CUnit Unit)
    {
        if (UIMgr.UICamera == null)
        {
            CpDebug.Log("Not Find UICamera");
            return null;
        }

        HeadInfo headInfo = New();
        if( headInfo == null )
        {
            return null;
        }
        
        headInfo.m_Unit         = Unit;
        headInfo.UpdateUI_BuffDebuff();
        headInfo.m_bShow         = false;
        // The panel starts transparent with m_bShow false, so a later Show call fades it in rather
        // than being ignored.
        headInfo.m_Panel.alpha   = 0.0f;

        GameObject goGage_HP      = headInfo.transform.Find("panel/gage_hp").gameObject;

        UISprite slHP             = goGage_HP.transform.Find("sprite").GetComponent<UISprite>();
        if (slHP == null)
        {
            CpDebug.Log("Not Find UISlider m_HPGageBar");
        }

        // Ally units get the ally gauge sprite; every other unit type gets the enemy one.
        if (headInfo.m_Unit.UnitType == eUnitType.Ally)
            slHP.spriteName = "Gauge_Battle_HP";
        else
            slHP.spriteName = "Gauge_Battle_EnermyHP";

        UISprite slBG = headInfo.transform.Find("panel/sprite_gage_bg").GetComponent<UISprite>();
        // The gauge background is sized to the inner rectangle of its atlas sprite.
        Vector3 ulVec = slBG.transform.localScale;
        ulVec.x = slBG.GetAtlasSprite().inner.width;
        ulVec.y = slBG.GetAtlasSprite().inner.height;
        slBG.transform.localScale = ulVec;

        float      nGageLength = 50.0f; 
        ulVec = slHP.transform.localScale; ulVec.x = nGageLength; slHP.transform.localScale = ulVec;

        // The bar is 50 wide and its parent is scaled by 105 / 50 = 2.1, so the shown length is
        // 105.
        ulVec = goGage_HP.transform.localScale; ulVec.x = (105 / nGageLength); goGage_HP.transform.localScale = ulVec;

        // 클릭 명령(CpCmd) 값: 유닛 종류, 파티 위치
        CpCmd cpCmd = headInfo.GetComponent<CpCmd>();
        cpCmd.Value[0] = (int)headInfo.m_Unit.UnitType;
        cpCmd.Value[1] = headInfo.m_Unit.m_ePartyPos;
        // Pets keep the head info hidden; all other units fade it in at once.
        if( headInfo.m_Unit.Tbl.unitDataType !=eUnitDataType.Pet)
        {
            headInfo.Show();
        }

        return headInfo;
    }

    /// <summary>
    /// Only a change of state starts a tween. Showing tweens the panel alpha to 1 and stamps
    /// m_fLastShowTime, hiding tweens it to 0, and repeated calls with the same value do nothing.
    /// </summary>
    public void Show(bool bShow = true)
    {	
        if ( bShow && !m_bShow)
        {
            CpTweenCmd.Alpha(m_Panel.gameObject, 0.2f, 1.0f, 0.0f);
            m_bShow = true;
            m_fLastShowTime = Time.time;
        }	
        else if( !bShow && m_bShow)
        {
            m_bShow = false;
            CpTweenCmd.Alpha(m_Panel.gameObject, 0.3f, 0.0f, 0.0f);
        }
    }

    public void LateUpdate()
    {
        // m_HeadInfoRoot 참조값(reference) 없는 오류 처리
        if (m_Unit == null || m_HeadInfoRoot == null || m_Unit.gameObject == null)
        {
            return;
        }

        // Without the actor camera and its root, neither the screen position nor the depth can be
        // computed, so the frame is skipped.
        if (Stage.m_ActorCamera == null || Stage.m_ActorCamera.root == null)
            return;

        // Each bubble moves through start, end and removal, at most one stage per frame, because
        // the three branches are exclusive.
        for (int i = 0; i < m_MentInfo.Count; ++i)
        {
            // A dead unit's pending bubbles are marked as started so they are never shown; they
            // still pass through the end and removal stages.
            if (m_Unit.UnitState == eUnitState.Die)
            {
                m_MentInfo[i].bStart = true;
            }

            // fStartDelay holds an absolute time set by ProcMent, so this branch fires once the
            // delay has passed.
            if (m_MentInfo[i].fStartDelay < Time.time && !m_MentInfo[i].bStart)
            {
                m_MentInfo[i].bStart = true;

                Utility.SetTextWithFont(m_MentText, m_MentInfo[i].ment);
                m_MentText.color        = m_MentInfo[i].color;
                m_MentText.effectColor  = m_MentInfo[i].efxColor;
                m_MentBG.spriteName     = m_MentInfo[i].sprName;

                // 사이즈 계산.
                Vector2 vLabelSize = m_MentText.relativeSize;
                // 계산값 보정 (TextLabel Text Pizel Size Width,Height Add)
                float fWidth = vLabelSize.x * m_MentText.transform.localScale.x + 50.0f;
                // Example: a label 80 wide at x scale 1 gives 80 + 50 = 130, which is raised to
                // the 140 minimum. The height gets 70 added and has no minimum.
                if (fWidth < 140.0f)
                {
                    fWidth = 140.0f;
                }
                
                m_MentBG.transform.localScale = new Vector3(fWidth, vLabelSize.y * m_MentText.transform.localScale.y + 70.0f, 1.0f);

                m_Ment.transform.localScale = Vector3.one;
                // During the story tutorial the bubble object is not activated, though its text
                // and alpha tween are still set.
                if (!m_Ment.activeSelf && Tutorial.m_bStoryTutorial == false)
                    m_Ment.SetActive(true);
                CpTweenCmd.Alpha(m_Ment, 0.08f, 1.0f, 0.0f);
            }
            else if (m_MentInfo[i].fEndTime <= Time.time && !m_MentInfo[i].bEnd)
            {
                // Ending shrinks the bubble to 0.02 scale and fades it out. The single m_Ment
                // object is shared by every bubble, so each start overwrites the last one's text.
                m_MentInfo[i].bEnd = true;
                CpTweenCmd.Scale(m_Ment, 0.1f, new Vector3(0.02f, 0.02f, 0.02f), 0.0f);
                CpTweenCmd.Alpha(m_Ment, 0.01f, 0.0f, 0.1f);
            }
            else if (m_MentInfo[i].bStart && m_MentInfo[i].bEnd)
            {
                m_MentInfo.RemoveAt(i);
                if (m_MentInfo.Count < 1)
                    m_MentInfo.Clear();
            }
        }

        Vector3 vPos = new Vector3();                           // 헤드인포의 Z값은 카메라와의 거리가 멀수록 높게 해준다.
        vPos = m_Unit.gameObject.transform.position;         // 캐릭터 위치
        vPos.y += 1.2f;                                         // 캐릭터 머리 위치
        // WorldToScreenPoint gives pixels, and dividing by the screen size yields the 0 to 1
        // offset the anchor uses. Example: x 480 on a 960-wide screen gives 0.5.
        vPos = Stage.m_ActorCamera.cam.WorldToScreenPoint(vPos);
        m_HeadInfoRoot.relativeOffset.x  = vPos.x / Screen.width;
        m_HeadInfoRoot.relativeOffset.y = vPos.y / Screen.height;

        // Example: a unit 10 units from the camera root gets z 30.
        float fZ = Vector3.Distance(Stage.m_ActorCamera.root.transform.position, m_Unit.gameObject.transform.position) + 20.0f;
        m_HeadInfoRoot.transform.localPosition = new Vector3(m_HeadInfoRoot.transform.localPosition.x,
                                                                m_HeadInfoRoot.transform.localPosition.y, 
                                                                fZ);

        // The gauges are recomputed only when max health is non-zero, which avoids a division by
        // zero. The shield from three continuous effects is added to the denominator.
        if (m_Unit.Ability[(int)eCrewAbility.HIT_MAX] != 0)
        {
            float fContShieldValue = m_Unit.ContEffect[(int)eContEff.Health_Max].fAddValue
                                    +m_Unit.ContEffect[(int)eContEff.AbsorbDmg].fAddValue 
                                    +m_Unit.ContEffect[(int)eContEff.BarrierAbsorbDmg].fAddValue;
            // Both fills hold the missing share. Example: max 1000, shield 200 and health 600 give
            // 1 - 600/1200 = 0.5 for health and 1 - 800/1200 ≈ 0.33 for the shield gauge.
            m_HPGage.fillAmount = 1.0f - ((float)m_Unit.m_nCurHealth / (m_Unit.Ability[(int)eCrewAbility.HIT_MAX] + fContShieldValue));
            m_HPGage_Shield.fillAmount = 1.0f - ((m_Unit.m_nCurHealth + fContShieldValue )/ (m_Unit.Ability[(int)eCrewAbility.HIT_MAX] + fContShieldValue));
        }
        // The trailing bar rises toward the shield fill at 0.7 per second and is clamped to it,
        // but drops to it at once when that fill decreases.
        if (m_HPGage_Shield.fillAmount > m_HPGageAfter.fillAmount)
        {
            m_HPGageAfter.fillAmount += Time.deltaTime * 0.7f;
            
            if (m_HPGageAfter.fillAmount > m_HPGage_Shield.fillAmount)
                m_HPGageAfter.fillAmount = m_HPGage_Shield.fillAmount;
        }
        else if ( m_HPGage_Shield.fillAmount < m_HPGageAfter.fillAmount)
            m_HPGageAfter.fillAmount = m_HPGage_Shield.fillAmount;
    }

    /// <summary>
    /// Queues a bubble that starts fDelay seconds from now and ends 1.2 s after that. Returns false
    /// when there is no unit or the string is empty.
    /// </summary>
    public bool	ProcMent(string strMent, float fDelay = 0.0f)
	{
        if (m_Unit == null || strMent == string.Empty)
            return false;

        cMentInfo info = new cMentInfo();
        info.Init();
        info.ment = strMent;
        info.fStartDelay = Time.time + fDelay;
        info.fEndTime = info.fStartDelay + 1.2f;

        // Allies get black text with a white effect color on the player bubble, and enemies get
        // the reverse. Other unit types keep the Init defaults and an empty sprite name.
        switch (m_Unit.UnitType)
        {
            case eUnitType.Ally:
                info.sprName = "Img_Ment_Player";
                info.color = new Color(0f, 0f, 0f);
                info.efxColor = new Color(1f, 1f, 1f);
                break;

            case eUnitType.Enemy:
                info.sprName = "Img_Ment_Enemy";
                info.color = new Color(1f, 1f, 1f);
                info.efxColor = new Color(0f, 0f, 0f);
                break;
        }

        m_MentInfo.Add(info);

        return true;
    }

    public void ShowSelect(bool bShow)
	{
	}

	public void ShowSelectSkill(bool bShow, bool bComplete = false, CUnit targeter = null)
	{
	}

	public void SetScale(float fScale)
	{	
		gameObject.transform.localScale = new Vector3(fScale, fScale, fScale);
	}

    /// <summary>
    /// Pets are skipped, which leaves their slots as they were.
    /// </summary>
    public void UpdateUI_BuffDebuff()
    {
        if( m_Unit!=null && m_Unit.Tbl != null && m_Unit.Tbl.unitDataType == eUnitDataType.Pet )
        {
            return;
        }
        // Every valid buff is counted, even past eight, but only the first eight get slots.
        int nBufSlotIdx = 0;
        for(int i=0; i<m_Unit.m_BuffCtrl.m_BuffList.Count; ++i)
        {
            CBuff Buff = m_Unit.m_BuffCtrl.m_BuffList[i];
            if (Buff == null || Buff.tbl == null)
                continue;
            if (nBufSlotIdx < 8)
            {
                m_aBuff[nBufSlotIdx].gameObject.SetActive(true);
                m_aBuffT[nBufSlotIdx].gameObject.SetActive(true);
                // An icon value of "-1" falls back to a default skill icon.
                if (Buff.tbl.icon == "-1")
                    CpTweenCmd.Texture(m_aBuff[nBufSlotIdx].gameObject, "UITexture_Icon_Skill", "Icon_Gon000001", 0f, false, eShader.Alpha);
                else
                    CpTweenCmd.Texture(m_aBuff[nBufSlotIdx].gameObject, "UITexture_Icon_Skill", Buff.tbl.icon, 0f, false, eShader.Alpha);

                // The frame texture marks the slot as a buff for BUFF, or as a debuff for any
                // other type.
                if (Buff.tbl.buffType == CBuff.eBuffType.BUFF)
                    CpTweenCmd.Texture(m_aBuffT[nBufSlotIdx].gameObject, "UITexture_Etc", "Icon_Skill_Buffs_T", 0f, false, eShader.Alpha);
                else
                    CpTweenCmd.Texture(m_aBuffT[nBufSlotIdx].gameObject, "UITexture_Etc", "Icon_Skill_Debuffs_T", 0f, false, eShader.Alpha);
            }
            nBufSlotIdx++;
        }
        // More than four valid buffs move the top row up by 25; otherwise it sits at 0.
        if (nBufSlotIdx > 4)
        {
            m_goBuffTop.transform.localPosition = new Vector3(0, 25f, 0);
        }
        else
        {
            m_goBuffTop.transform.localPosition = new Vector3(0, 0f, 0);
        }

            // Slots from the valid count up to index 7 are hidden. Example: three buffs hide slots
            // 3 to 7, while ten buffs hide none.
            for (int j=0; j < 8; j++)
	    {
		    if (j >= nBufSlotIdx)
		    {
                m_aBuff[j].gameObject.SetActive(false);
                m_aBuffT[j].gameObject.SetActive(false);
		    }
	    }
    }

    /// <summary>
    /// Spawns a one-second floating label for a newly added buff, chosen by texture name; a null
    /// buff or one that fails IsValid is ignored.
    /// </summary>
    public void UpdateUI_BuffDebuffAlram(CBuff AddBuff)
    {
       
        if (AddBuff == null || !AddBuff.IsValid())
            return;
        string name = string.Empty;
        // The four combo bonus codes map straight to their labels and skip the effect scan.
        switch (AddBuff.tbl.code)
        {
            case "SPBonus00":
                name = "DoubleComboBonus";
                break;
            case "SPBonus01":
                name = "TripleComboBonus";
                break;
            case "SPBonus02":
                name = "AssaultForceComboBonus";
                break;
            case "SPBonus03":
                name = "TechnicalForceComboBonus";
                break;
        }
        if(name == string.Empty)
        { 
            // Otherwise the first three continuous effects are scanned in order, and the first one
            // that maps to a label wins. An effect with no case leaves the name empty, so the scan
            // continues.
            for (int i = 0; i < 3; ++i)
            {
                switch (AddBuff.aContEff[i].eEffect)
                {
                    case eContEff.AD:
                        // An effect counts as an increase when either its added or its multiplied
                        // value is positive. Otherwise it counts as a reduce, including when both
                        // values are zero.
                        if (AddBuff.aContEff[i].fAddValue > 0 || AddBuff.aContEff[i].fMultiValue > 0)
                        {
                            name = "PhysicalAttackIncrease";

                        }
                        else
                            name = "PhysicalAttackReduce";
                        break;
                    case eContEff.AP:
                        if (AddBuff.aContEff[i].fAddValue > 0 || AddBuff.aContEff[i].fMultiValue > 0)
                        {
                            name = "MagicAttackIncrease";

                        }
                        else
                            name = "MagicAttackReduce";
                        break;
                    case eContEff.ADDef:
                        if (AddBuff.aContEff[i].fAddValue > 0 || AddBuff.aContEff[i].fMultiValue > 0)
                        {
                            name = "PhysicalDefenceIncrease";

                        }
                        else
                            name = "PhysicalDefenceReduce";
                        break;
                    case eContEff.APReg:
                        if (AddBuff.aContEff[i].fAddValue > 0 || AddBuff.aContEff[i].fMultiValue > 0)
                        {
                            name = "MagicDefenceIncrease";

                        }
                        else
                            name = "MagicDefenceReduce";
                        break;
                    case eContEff.AttackSpeed:
                        if (AddBuff.aContEff[i].fAddValue > 0 || AddBuff.aContEff[i].fMultiValue > 0)
                        {
                            name = "AttackSpeedIncrease";

                        }
                        else
                            name = "AttackSpeedReduce";
                        break;
                    case eContEff.HitRate:
                        if (AddBuff.aContEff[i].fAddValue > 0 || AddBuff.aContEff[i].fMultiValue > 0)
                        {
                            name = "HitIncrease";

                        }
                        else
                            name = "HitReduce";
                        break;
                    case eContEff.CriticalRate:
                        if (AddBuff.aContEff[i].fAddValue > 0 || AddBuff.aContEff[i].fMultiValue > 0)
                        {
                            name = "CriticalIncrease";

                        }
                        else
                            name = "CriticalReduce";
                        break;
                    case eContEff.Health_Max:
                        if (AddBuff.aContEff[i].fAddValue > 0 || AddBuff.aContEff[i].fMultiValue > 0)
                        {
                            name = "HPIncrease";

                        }
                        else
                            name = "HPReduce";
                        break;
                    case eContEff.Tenacity:
                        if (AddBuff.aContEff[i].fAddValue > 0 || AddBuff.aContEff[i].fMultiValue > 0)
                        {
                            name = "TenacityIncrease";

                        }
                        else
                            name = "TenacityReduce";
                        break;
                    case eContEff.DodgeRate:
                        if (AddBuff.aContEff[i].fAddValue > 0 || AddBuff.aContEff[i].fMultiValue > 0)
                        {
                            name = "DodgeIncrease";

                        }
                        else
                            name = "DodgeReduce";
                        break;



                    case eContEff.Slience:
                        name = "Silence";
                        break;
                    case eContEff.Stun:
                        name = "Stun";
                        break;
                    case eContEff.DotDmgBleeding:
                        name = "Bleeing";
                        break;
                    case eContEff.Blind:
                        name = "Blind";
                        break;
                    case eContEff.ChangeAttribute:
                        name = "AttributeChange";
                        break;
                    case eContEff.AddSpecialGage:
                        if (AddBuff.aContEff[i].fAddValue > 0 || AddBuff.aContEff[i].fMultiValue > 0)
                        {
                            name = "EnergyIncrease";

                        }
                        else
                            name = "EnergyReduce";
                        break;
                    case eContEff.AddHeal:
                        if (AddBuff.aContEff[i].fAddValue > 0 || AddBuff.aContEff[i].fMultiValue > 0)
                        {
                            name = "HealingsIncrease";

                        }
                        else
                            name = "HealingsReduce";
                        break;
                    case eContEff.Fear:
                        name = "Confuse";
                        break;
                    case eContEff.ImmuneContEff:
                        name = "Immune";
                        break;
                    case eContEff.ImmuneDmg:
                        name = "DamageImmune";
                        break;
                    case eContEff.ChangeShape:
                        name = "Polymorph";
                        break;
                    case eContEff.DotDmgBurn:
                        name = "Burn";
                        break;
                    case eContEff.DotDmgPoison:
                        name = "Poison";
                        break;
                    case eContEff.Banish:
                        name = "Banish";
                        break;
                }
                if (name != string.Empty)
                    break;
            }
        }
        // A buff whose code and first three effects map to nothing shows no label.
        if (name == string.Empty)
            return;
        name = name + Def.GetNationCode();
        // The buff type picks the float direction below: up 40 for BUFF, down 40 for any other
        // type.
        bool isBufType = false;
        if (AddBuff.tbl.buffType == CBuff.eBuffType.BUFF)
        {
            isBufType = true;
        }
        else
        {
            isBufType = false;
        }
        // The label is parented to the head info root, so it follows the unit. It is destroyed
        // after 1 s whatever state its tweens are in.
        GameObject goBuffMent = ResourceMgr.Instantiate("UI", "Buff_Ment");
        if (goBuffMent != null)
        {
            goBuffMent.transform.parent = m_HeadInfoRoot.transform;
            goBuffMent.transform.localPosition = Vector3.zero;
            goBuffMent.transform.localScale = Vector3.one;


            CpTweenCmd.Texture(goBuffMent.transform.FindChild("texture_font").gameObject, "UITexture_Etc", name, 0f, false, eShader.Alpha);
            CpTweenCmd.Alpha(goBuffMent.transform.FindChild("texture_font").gameObject, 0.5f, 0f, 0.5f);
            Object.Destroy(goBuffMent, 1f);

            if (isBufType)
                CpTweenCmd.Position(goBuffMent, 0.5f, new Vector3(0f, 40f, 0f), 0.5f);
            else
                CpTweenCmd.Position(goBuffMent, 0.5f, new Vector3(0f, -40f, 0f), 0.5f);
        }
        

    }
}
