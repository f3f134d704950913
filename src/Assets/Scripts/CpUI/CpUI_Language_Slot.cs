using UnityEngine;

// 언어 선택 목록의 한 칸 (CpUI_Patch.m_CpUI_Language). 칸의 버튼은 CpCmd "SelectLanguage" (Value: CpUI_Patch.m_lanList 의 순번).
public class CpUI_Language_Slot : MonoBehaviour
{
}
