using UnityEngine;

// 배틀아레나 점수 올리기 (테스트 입력)
public class CpUI_Area_Arena_ScoreUp : MonoBehaviour
{
	public static CpUI_Area_Arena_ScoreUp m_This;
	public static UIInput Input;

	public UIInput m_Input;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static void Show(bool bShow)
	{
		if (!bShow)
		{
			if (m_This != null)
				Destroy(m_This.gameObject);
			m_This = null;
			return;
		}

		if (m_This == null)
		{
			m_This = UIMgr.OpenScreen<CpUI_Area_Arena_ScoreUp>("Prefabs/UI/Area_Arena_ScoreUp");
			if (m_This == null)
				return;
		}
		Input = m_This.m_Input;
		m_This.UpdateUI();
	}

	public void UpdateUI()
	{

	}

	public static void SetScore(int nValue)
	{
		if (Input != null)
			Input.text = nValue.ToString();
	}

	void OnDestroy()
	{
		Input = null;
	}
}
