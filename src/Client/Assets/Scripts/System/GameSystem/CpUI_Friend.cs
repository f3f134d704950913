using System.Collections.Generic;
using UnityEngine;

// 친구 창: 친구 목록(User.FriendList), 받은 요청(FriendAcceptList), 보낸 요청(FriendInviteList), 찾은 유저(ExplorerList).
// 줄마다 이름과 팀장 레벨, 그 목록의 버튼들. 줄 버튼의 strValue 가 그 줄의 이름.
public class CpUI_Friend : MonoBehaviour
{
	public static bool m_bProventRefresh = false;	// 창을 닫을 때 목록 새로고침 막기

	public UIInput		m_InputName;		// 찾기/요청할 이름
	public Transform	m_trFriend;
	public Transform	m_trAccept;
	public Transform	m_trInvite;
	public Transform	m_trFound;

	public static CpUI_Friend m_This = null;

	public static CpUI_Friend Show(bool bShow)
	{
		if (bShow == false)
		{
			if (m_This != null)
			{
				GameObject.Destroy(m_This.gameObject);
				m_This = null;
			}
			return null;
		}

		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "Friend", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_Friend>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Friend is Nothing. Prefabs/UI/Friend");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -200f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
			User.ExplorerList.Clear();
		}
		m_This.UpdateUI();
		return m_This;
	}

	// 서버 답이 목록을 바꾸면 열린 창을 다시 그린다
	public static void Refresh()
	{
		if (m_This != null)
			m_This.UpdateUI();
	}

	public static string InputName()
	{
		return m_This != null ? m_This.m_InputName.text : string.Empty;
	}

	public void UpdateUI()
	{
		UpdateUI_List(m_trFriend, User.FriendList, "Delete", "HCoin", "Note", "Visit");
		UpdateUI_List(m_trAccept, User.FriendAcceptList, "Accept", "Reject");
		UpdateUI_List(m_trInvite, User.FriendInviteList, "Reject");
		UpdateUI_List(m_trFound, User.ExplorerList, "Visit");
	}

	// 줄(Friend_Item)을 목록 수만큼 다시 만들고 aBtn 의 버튼만 켠다
	void UpdateUI_List(Transform trList, List<CFriend> list, params string[] aBtn)
	{
		foreach (Transform child in trList)
			Destroy(child.gameObject);

		GameObject goRow = (GameObject)ResourceMgr.Load("UI", "Friend_Item", eLoadType.AssetBundle);
		for (int i = 0; i < list.Count; ++i)
		{
			GameObject row = (GameObject)Instantiate(goRow);
			row.transform.parent = trList;
			row.name = i.ToString();
			Utility.SetTextWithFont(row.transform.Find("Name").GetComponent<UILabel>(), list[i].data.szFriendName + "  Lv." + list[i].LeaderUnit.data.byLevel, false, true);
			foreach (CpCmd cmd in row.GetComponentsInChildren<CpCmd>(true))
			{
				cmd.strValue = list[i].data.szFriendName;
				cmd.gameObject.SetActive(System.Array.IndexOf(aBtn, cmd.name) >= 0);
			}
		}
	}
}
