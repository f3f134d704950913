using System.Collections.Generic;
using UnityEngine;

//
// TblFile
// 게임과 함께 배포되는 테이블 파일 (Resources/Table/<이름>.txt) 을 읽는다.
// 탭으로 나눈 텍스트, 첫 줄은 열 이름, '#' 로 시작하는 줄은 주석.
//
public class TblFile
{
	public static List<TblRow> Load(string strName)
	{
		List<TblRow> aRow = new List<TblRow>();

		TextAsset asset = Resources.Load<TextAsset>("Table/" + strName);
		if (asset == null)
		{
			Debug.Log("Failed - Load Table : " + strName);
			return aRow;
		}

		string[] aHead = null;
		string[] aLine = asset.text.Replace("\r", string.Empty).Split('\n');
		for (int i = 0; i < aLine.Length; ++i)
		{
			if (aLine[i].Length == 0 || aLine[i][0] == '#')
				continue;

			if (aHead == null)
				aHead = aLine[i].Split('\t');
			else
				aRow.Add(new TblRow(aHead, aLine[i].Split('\t')));
		}

		return aRow;
	}

	// 같은 Code 열의 줄을 모은다 (여러 줄로 된 데이터)
	public static Dictionary<string, List<TblRow>> LoadByCode(string strName)
	{
		Dictionary<string, List<TblRow>> mapRow = new Dictionary<string, List<TblRow>>();
		List<TblRow> aRow = Load(strName);
		for (int i = 0; i < aRow.Count; ++i)
		{
			string strCode = aRow[i].Str("Code");
			if (!mapRow.ContainsKey(strCode))
				mapRow[strCode] = new List<TblRow>();
			mapRow[strCode].Add(aRow[i]);
		}
		return mapRow;
	}
}
