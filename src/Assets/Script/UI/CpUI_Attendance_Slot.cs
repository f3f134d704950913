/*
 * Holds one attendance cell's widgets and the table row it currently shows.
 */
using UnityEngine;

public class CpUI_Attendance_Slot : MonoBehaviour {

    public UILabel m_Title;
    public UISprite m_Mask;
    public UITexture m_Icon;
    public UISprite m_BG;
    public UILabel m_ulDay;

    [HideInInspector]
    public CAttendanceData tbl;
}
