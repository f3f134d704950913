/*
 * Runtime record of one stage: its code, unlock flag, event type, server data struct and settings
 * table. The Level, Exp, CurProcCnt and BossClear setters write into this object's m_Data first.
 * While responsibility is true they also copy the value into the matching stage of
 * User.CurArea.aStage, so the current area's list stays in step with edits made through a separate
 * CStage object.
 */
using UnityEngine;
using LitJson;

public class CStage
{
    public enum eType
    {
        New,
        Default,
        ExpX2,
        DropX2,
        CNT,
    }
        
    public string code;

    public bool bUnlock;
    public eType type; 
    public NETWORK.Protocol.STAGE_DATA m_Data;

    public CStageData tbl;

    /// <summary>
    /// Init sets this to true. Setting it to false keeps the property setters' writes on this
    /// object only, and User.CurArea is left alone.
    /// </summary>
    public bool responsibility;

    public CStage()
    {
        Init();
    }

    public void Init()
    {
        code = string.Empty;

        bUnlock = false;
        type = eType.Default;

        m_Data.Init();

        tbl = null;

        responsibility = true;
    }

    public byte Level
    {
        get
        {
            return m_Data.byLevel;
        }
        
        set
        {
            m_Data.byLevel = value;

			// The setter looks for the first stage in the current area whose code equals this one
			// and stops there. For example, setting Level = 3 on a stage coded "A" also sets
			// byLevel to 3 on the first "A" entry. If no entry matches, or CurArea is null, only
			// this object changes. Exp, CurProcCnt and BossClear repeat this pattern for their own
			// fields.
			if ( responsibility && User.CurArea != null)
            {
                for (int i = 0; i < User.CurArea.aStage.Count; ++i)
                    if (User.CurArea.aStage[i].code == code)
                    {
                        User.CurArea.aStage[i].m_Data.byLevel = value;
                        break;
                    }
            }
        }
    }

    public ushort Exp
    {
        get
        {
            return m_Data.wExp;
        }

        set
        {
			m_Data.wExp = value;

            if (responsibility && User.CurArea != null)
            {
                for (int i = 0; i < User.CurArea.aStage.Count; ++i)
                    if (User.CurArea.aStage[i].code == code)
                    {
                        User.CurArea.aStage[i].m_Data.wExp = value;
                        break;
                    }
            }
        }
    }
    
    public ushort CurProcCnt
    {
        get
        {
            return m_Data.wCurProcCnt;
        }

        set
        {
			m_Data.wCurProcCnt = value;

            if (responsibility && User.CurArea != null)
            {
                for (int i = 0; i < User.CurArea.aStage.Count; ++i)
                    if (User.CurArea.aStage[i].code == code)
                    {
                        User.CurArea.aStage[i].m_Data.wCurProcCnt = value;
                        break;
                    }
            }
        }
    }
    public byte BossClear
    {
        get
        {
            return m_Data.byBossClear;
        }

        set
        {
            m_Data.byBossClear = value;

            if (responsibility && User.CurArea != null)
            {
                for (int i = 0; i < User.CurArea.aStage.Count; ++i)
                    if (User.CurArea.aStage[i].code == code)
                    {
                        User.CurArea.aStage[i].m_Data.byBossClear = value;
                        break;
                    }
            }
        }
    }
}
