using UnityEngine;

// 상점 선물하기 창 (Store.m_CpUI_Store_Gift 로만 들고 있음)
public class CpUI_Store_Gift : MonoBehaviour
{
}
