using UnityEngine;
using System.Collections.Generic;

// 이펙트 리소스 관리: 번들 "Effect" 의 원본을 읽어 두었다가 돌려준다. 씬이 바뀌면 비운다.
public class EffectMgr
{
	static Dictionary<string, GameObject> m_mapData = new Dictionary<string, GameObject>();

	public static GameObject GetData(string strName)
	{
		GameObject go;
		if (m_mapData.TryGetValue(strName, out go) && go != null)
			return go;

		go = ResourceMgr.Load("Effect", strName, eLoadType.AssetBundle) as GameObject;
		if (go != null)
			m_mapData[strName] = go;
		return go;
	}

	public static void ClearAll()
	{
		m_mapData.Clear();
	}
}
