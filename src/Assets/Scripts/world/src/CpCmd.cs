using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

public partial class CpCmd : IgnoreTimeScale
{
    public string UICmd = "Default";
    public int[] Value = new int[5];
    public string strValue = "Default";
  
    /// <summary>
    /// Static, so every CpCmd instance shares this one delay rather than keeping its own.
    /// </summary>
    static private float m_fMsgDelayTime = 0;
    
    private eCmd cmd = eCmd.CNT;
    public eCmd Cmd
    {
        get
        {
            return cmd;
        }
        set
        {
            cmd = value;
        }
    }

    // 버튼을 여러번 누르지 못하도록 하기 위한...
    private float m_fLastProcCmdTime = 0.0f;
    public float m_fProcCmdDelayTime = 0.3f;

    public MonoBehaviour component;


    // 버튼을 짧은 시간에 여러번 누르면...
    // 예를 들어서, 버튼에서 스케일 애니 적용시 발생되는 버그때문에...
    // 그 버그를 수정 할 수 있지만,
    // 상황이 매우 복잡해 지므로...
    // 이렇게 임시로...
    static private float m_fTimeStart = 0.0f;
    static bool m_bTimeStarted = false;
    static private float m_fActual = 0.0f;

#region DEBUG_PRINT_MENU_COSNT

    static private Dictionary<string, int> ga = null;

    static private Action<bool> gb = null;

#endregion DEBUG_PRINT_MENU_COSNT


    // Use this for initialization
    public void Awake()
    {
        cmd = GetCmdFromString(UICmd);

        // CNT marks an unresolved UICmd; the error is only logged, so cmd stays CNT.
        if (cmd == eCmd.CNT)
        {
            // The parent's name helps tell apart same-named children; root objects log only their
            // own name.
            if (transform.parent != null && transform.parent.gameObject != null)
            {
                CpDebug.Log("Wrong Cmd" + UICmd + ": " + transform.parent.gameObject.name + " / " + gameObject.name);
            }
            else
            {
                CpDebug.Log("Wrong Cmd" + UICmd + ": " + gameObject.name);
            }
            
        }
    }


}
