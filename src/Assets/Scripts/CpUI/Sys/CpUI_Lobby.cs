using UnityEngine;

// 로비 확장 메뉴 (CpUI_LobbyEx 의 펼침 메뉴).
public class CpUI_Lobby : MonoBehaviour
{
	public static void Show_Expended()
	{
		if (CpUI_LobbyEx.m_This == null)
			return;
		GameObject goExpended = CpUI_LobbyEx.m_This.m_goExpended;
		goExpended.SetActive(!goExpended.activeSelf);
	}
}
