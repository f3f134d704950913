using System.Collections.Generic;

//
// RowTbl
// 줄을 그대로 들고 있는 테이블: Resources/Table/<클래스 이름에서 Tbl 을 뺀 이름>.txt
//
public class RowTbl<T>
{
	public static List<TblRow> m_aRow = new List<TblRow>();

	public static void Load()
	{
		m_aRow = TblFile.Load(typeof(T).Name.Replace("Tbl", string.Empty));
	}
}
