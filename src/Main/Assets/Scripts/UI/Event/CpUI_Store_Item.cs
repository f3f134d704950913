using System.Collections;
using UnityEngine;

// 상점 한 줄: 이름/설명/아이콘, 위/아래 구매 버튼, 무료 버튼과 무료까지 남은 시간
public class CpUI_Store_Item : MonoBehaviour
{
	public GameObject	m_goTopBtn;
	public GameObject	m_goBtnFree;
	public GameObject	m_goBottomBtn;
	public GameObject	m_goHelp;
	public GameObject	m_goGift;		// 친구에게 선물 (eCmd.OpenStoreFriendList)
	public GameObject	m_goTimeLabel;
	public UILabel		m_ulTime;
	public UILabel		m_uIBtnText;
	public UILabel		m_ulItemName;
	public UILabel		m_Desc;
	public UILabel		m_ulBottomCost;
	public UILabel		m_ulTopCost;
	public UITexture	m_utTexIocn;
	public UISprite		m_usBottomBtn;
	public UISprite		m_usBottomIcon;
	public UISprite		m_usTopIcon;

	public int			m_nValue;		// 무료 종류 (1 유닛, 2 아이템, 3 카드)
	public IEnumerator	m_CoUpdate;

	long FreeTime()
	{
		switch (m_nValue)
		{
		case (int)eFreeType.Unit:	return User.data.tLastStoreFreeUnit;
		case (int)eFreeType.Item:	return User.data.tLastStoreFreeItem;
		case (int)eFreeType.Card:	return User.data.tLastStoreFreeCard;
		}
		return 0;
	}

	// 무료까지 남은 시간 표시, 되면 무료 버튼
	public IEnumerator CoUpdate()
	{
		while (true)
		{
			long tNow = User.m_tLoginServerTime + ((long)Time.realtimeSinceStartup - User.m_tLoginClientTime);
			long tRemain = FreeTime() - tNow;
			if (tRemain <= 0)
			{
				m_goTimeLabel.SetActive(false);
				m_goTopBtn.SetActive(false);
				m_goBtnFree.SetActive(true);
				Utility.SetTextWithFont(m_uIBtnText, KW.Get("STR_FREE DRAW_00"), true, true);
				m_CoUpdate = null;
				yield break;
			}
			Utility.SetTextWithFont(m_ulTime, string.Format("{0:00}:{1:00}:{2:00}", tRemain / 3600, tRemain / 60 % 60, tRemain % 60), true, true);
			yield return new WaitForSeconds(1.0f);
		}
	}
}
