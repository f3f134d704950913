using UnityEngine;

// 화면 가운데 알림 글. 화면을 떠날 때(Return, 레이드 퇴장) 닫는다.
public class CenterMsg : MonoBehaviour
{
	public static CenterMsg m_This = null;

	public static void Close()
	{
		if (m_This == null)
			return;

		Destroy(m_This.gameObject);
		m_This = null;
	}
}
