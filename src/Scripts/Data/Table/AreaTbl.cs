using System.Collections.Generic;

//
// AreaTbl
// 지역 테이블: Resources/Table/Area.txt (코드 → 지역)
//
public class AreaTbl
{
	public static Dictionary<string, CAreaData> Data = new Dictionary<string, CAreaData>();

	public static void Load()
	{
		Data.Clear();
		List<TblRow> aRow = TblFile.Load("Area");
		for (int i = 0; i < aRow.Count; ++i)
		{
			CAreaData data = new CAreaData(aRow[i]);
			Data[data.Code] = data;
		}
	}
}
