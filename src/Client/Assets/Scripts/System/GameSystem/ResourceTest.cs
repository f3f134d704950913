using UnityEngine;

// 리소스 테스트 : 유닛 테이블의 유닛을 차례로 하나씩 만들어(UnitMgr, 모델은 UnitResMgr) 애니메이션을 틀어 본다.
public class ResourceTest
{
	static int			m_nUnitIdx = 0;		// 마지막으로 만든 유닛의 UnitTbl 인덱스
	static CUnit		m_Unit = null;
	static Animation	m_Animation = null;

	// 다음 유닛을 만든다 (이전 유닛은 지운다)
	public static void CreateUnit()
	{
		if (m_Unit != null)
		{
			UnitMgr.m_lUnit.Remove(m_Unit);
			GameObject.Destroy(m_Unit.gameObject);
		}
		m_Unit = null;
		m_Animation = null;

		CUnitData tbl = UnitTbl.GetData(++m_nUnitIdx);
		if (tbl == null)
		{
			m_nUnitIdx = 1;
			tbl = UnitTbl.GetData(m_nUnitIdx);
		}
		if (tbl == null)
			return;

		CUnitInfo info = new CUnitInfo();
		info.data.wIdx = tbl.wIdx;
		info.data.byLevel = 1;
		info.tbl = tbl;
		m_Unit = UnitMgr.CreateUnit(info, eUnitType.Ally);
		if (m_Unit == null)
			return;

		GameObject goRes = UnitResMgr.GetData(tbl.ResCode);
		if (goRes == null)
			return;
		GameObject goModel = (GameObject)GameObject.Instantiate(goRes);
		goModel.transform.parent = m_Unit.transform;
		goModel.transform.localPosition = Vector3.zero;
		m_Animation = goModel.GetComponentInChildren<Animation>();

		UnitAni_Idle();
	}

	static void Play(string strAni)
	{
		if (m_Animation == null)
			return;
		if (m_Animation.Play(strAni) == false)
			CpDebug.Log("ResourceTest : 애니메이션 없음 " + strAni);
	}

	public static void UnitAni_Idle()
	{
		Play("Idle");
	}

	public static void UnitAni_Run()
	{
		Play("Run");
	}

	public static void UnitAni_Attack()
	{
		Play("Attack");
	}
}
