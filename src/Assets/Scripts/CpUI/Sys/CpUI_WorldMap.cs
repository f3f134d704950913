using UnityEngine;

// 월드맵 화면 (현재 지역의 스테이지 목록)
public class CpUI_WorldMap : MonoBehaviour
{
	public static CpUI_WorldMap m_This;
	public enum eUISubState
	{
		World,
		Area,
		KingdomWar,
		CNT,
	}

	public static bool			m_bBlock;
	public static eUISubState	m_eUIState = eUISubState.World;

	public UILabel		m_ulAreaName;
	public UILabel[]	m_aStageName = new UILabel[10];
	public GameObject	m_goStageInfo;
	public GameObject	m_goGiftWin;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_WorldMap Show(bool bShow, int nState = 0)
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
			Object obj = Resources.Load("Prefabs/UI/WorldMap");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/WorldMap");
				return null;
			}
			GameObject goInstance = (GameObject)GameObject.Instantiate(obj);
			m_This = goInstance.GetComponent<CpUI_WorldMap>();
			goInstance.transform.parent = UIMgr.UIClipping.transform;
			goInstance.transform.localPosition = Vector3.zero;
			goInstance.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(goInstance);
		}

		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulAreaName, User.CurArea != null ? User.CurArea.code : string.Empty);
		for (int i = 0; i < m_aStageName.Length; ++i)
		{
			bool bStage = User.CurArea != null && i < User.CurArea.aStage.Count;
			m_aStageName[i].gameObject.SetActive(bStage && User.CurArea.aStage[i].bUnlock);
			if (bStage)
				Utility.SetTextWithFont(m_aStageName[i], User.CurArea.aStage[i].code);
		}
	}

	// 하위 오브젝트 전체의 레이어 변경
	public static void Change_Layers(Transform trans, string strLayer)
	{
		trans.gameObject.layer = LayerMask.NameToLayer(strLayer);
		for (int i = 0; i < trans.childCount; ++i)
			Change_Layers(trans.GetChild(i), strLayer);
	}
}
