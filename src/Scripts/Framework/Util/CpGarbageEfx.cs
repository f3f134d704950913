using UnityEngine;
using System.Collections.Generic;

// 화면에 남겨둔 연출 이펙트를 모아 두었다가 한번에 지운다.
public class CpGarbageEfx
{
	public enum eType
	{
		Default,
		BattleArena,
		CNT
	}

	static List<GameObject>[] m_aEfx = NewLists();

	static List<GameObject>[] NewLists()
	{
		List<GameObject>[] aList = new List<GameObject>[(int)eType.CNT];
		for (int i = 0; i < aList.Length; ++i)
			aList[i] = new List<GameObject>();
		return aList;
	}

	public static void Add(GameObject go, eType type = eType.Default)
	{
		if (go == null)
			return;

		m_aEfx[(int)type].Add(go);
	}

	public static void Destroy(eType type)
	{
		foreach (GameObject go in m_aEfx[(int)type])
		{
			if (go != null)
				Object.Destroy(go);
		}
		m_aEfx[(int)type].Clear();
	}
}
