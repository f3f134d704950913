using UnityEngine;

// 무한던전 정보 화면 (순위)
public class CpUI_Area_EndlessDungeon : MonoBehaviour
{
	public static CpUI_Area_EndlessDungeon m_This;
	public UILabel m_ulRank;
	public UILabel m_ulTime;
	static long m_tApply;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Area_EndlessDungeon Show(bool bShow, int nState = 0)
	{
		if (!bShow)
		{
			if (m_This != null)
				Destroy(m_This.gameObject);
			m_This = null;
			return null;
		}

		if (m_This == null)
		{
			m_This = UIMgr.OpenScreen<CpUI_Area_EndlessDungeon>("Prefabs/UI/Area_EndlessDungeon");
			if (m_This == null)
				return null;
		}

		m_This.UpdateUI_This();
		return m_This;
	}

	public void UpdateUI_This()
	{
		Utility.SetTextWithFont(m_ulRank, string.Join("\n", EndlessDungeon.m_lRank.ToArray()));
	}

	public static void UpdateUI()
	{
		if (m_This != null)
			m_This.UpdateUI_This();
	}

	// 서버 시각 갱신시 남은 시간 표시
	public static void ApplyTimeAndTimeText()
	{
		m_tApply = User.m_tCurServerTime;
		if (m_This != null)
			Utility.SetTextWithFont(m_This.m_ulTime, new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(m_tApply).ToString("HH:mm"));
	}
}
