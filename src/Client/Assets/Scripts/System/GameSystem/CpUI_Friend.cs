using UnityEngine;

// 친구 창 (뒤로가기 때 새로고침 막음 플래그만 쓰임)
public class CpUI_Friend : MonoBehaviour
{
	public static bool m_bProventRefresh = false;	// 창을 닫을 때 목록 새로고침 막기
}
