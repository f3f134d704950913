using System.Collections.Generic;

//
// CBuffCtrl
// 유닛에 걸린 버프 목록
//
public class CBuffCtrl
{
	public List<CBuff> m_BuffList = new List<CBuff>();
}
