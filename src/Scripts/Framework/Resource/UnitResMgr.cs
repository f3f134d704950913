using UnityEngine;
using System.Collections.Generic;

// 유닛 리소스 관리: 번들 "Unit" 의 유닛 원본을 읽어 둔다(받아 두기). 씬이 바뀌면 비운다.
public class UnitResMgr
{
	static Dictionary<string, GameObject> m_mapData = new Dictionary<string, GameObject>();

	public static GameObject GetData(string strResCode)
	{
		GameObject go;
		if (m_mapData.TryGetValue(strResCode, out go) && go != null)
			return go;

		go = ResourceMgr.Load("Unit", strResCode, eLoadType.AssetBundle) as GameObject;
		if (go != null)
			m_mapData[strResCode] = go;
		return go;
	}

	public static void ClearAll()
	{
		m_mapData.Clear();
	}
}
