using System.Collections.Generic;
using UnityEngine;

// 패키지 상품 팝업: 아직 목표를 못 채운(안 산) 상점 패키지를 차례로 로비에서 보여줌
public class Package
{
	public class CPackageData
	{
		public int			Type;	// User.data.aStorePackage 인덱스
		public CStoreData	tbl;
	}

	public static Queue<CPackageData>	m_PackageQueue = new Queue<CPackageData>();
	public static CPackageData			m_PackageData = new CPackageData();
	public static CpUI_Package			m_CpUI_Package = null;
	public static bool					m_bStandby = false;		// 잠시 띄우지 않음 (대전 등)

	// 접속 시 오늘의 패키지
	public static void Init_DailyPackage()
	{
		m_bStandby = false;
		Set_StorePackage();
	}

	// 상점 패키지 중 목표 미달성 것을 대기열로
	public static void Set_StorePackage()
	{
		m_PackageQueue.Clear();
		List<CStoreData> list = Store.m_aItem[(int)eStore.Package];
		for (int i = 0; i < list.Count && i < User.data.aStorePackage.Length; ++i)
		{
			if (User.data.aStorePackage[i].byGoal != 0)
				continue;
			CPackageData data = new CPackageData();
			data.Type = i;
			data.tbl = list[i];
			m_PackageQueue.Enqueue(data);
		}
	}

	public static void Show(bool bShow, int nType = 0)
	{
		if (bShow && m_PackageQueue.Count > 0)
			m_PackageData = m_PackageQueue.Dequeue();
		m_CpUI_Package = CpUI_Package.Show(bShow);
	}

	// 로비에 있을 때 대기중인 패키지를 하나씩
	public static void Update()
	{
		if (m_bStandby || m_CpUI_Package != null || m_PackageQueue.Count == 0)
			return;
		if (UIMgr.CurUIState != eUI.Lobby || MsgBox.bShow)
			return;
		Show(true);
	}
}
