using UnityEngine;

// 마일리지 안내 창: 현재 마일리지, 받을 수 있는/다음 마일리지 선물, 선물 상세
public class MileageInfo : MonoBehaviour
{
	public UILabel		m_ulMileage;
	public UILabel		m_ulPossible;
	public UILabel		m_ulNext;
	public GameObject	m_goGiftInfo;
	public UILabel		m_ulGiftInfo;

	public static MileageInfo m_This = null;

	public static MileageInfo Show(bool bShow, int nState)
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
			GameObject go = ResourceMgr.Instantiate("UI", "MileageInfo", eLoadType.AssetBundle);
			m_This = go.GetComponent<MileageInfo>();
			if (m_This == null)
			{
				CpDebug.Log("MileageInfo is Nothing. Prefabs/UI/MileageInfo");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -250f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		Store.UpdateMileageInfo();
		Utility.SetTextWithFont(m_This.m_ulMileage, User.data.nMileage.ToString(), true, true);
		Utility.SetTextWithFont(m_This.m_ulPossible, Store.m_possibleMileageData == null ? "-" : Store.m_possibleMileageData.nMileage.ToString(), true, true);
		Utility.SetTextWithFont(m_This.m_ulNext, Store.m_nextMileageData == null ? "-" : Store.m_nextMileageData.nMileage.ToString(), true, true);
		m_This.m_goGiftInfo.SetActive(false);
		return m_This;
	}

	// 마일리지 단계(idx) 선물 상세
	public static void UpdateUI_GiftInfo(bool bShow, int idx = 0)
	{
		if (m_This == null)
			return;
		m_This.m_goGiftInfo.SetActive(bShow);
		if (bShow == false)
			return;
		CMileageData data = MileageTbl.GetData(idx);
		Utility.SetTextWithFont(m_This.m_ulGiftInfo, data == null ? string.Empty : data.nMileage.ToString(), true, true);
	}
}
