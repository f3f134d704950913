using System;
using System.Collections.Generic;
using System.Globalization;

//
// TblRow
// 테이블 파일의 한 줄: 열 이름으로 값을 읽는다. 없는 열은 빈 값 (0, string.Empty).
//
public class TblRow
{
	Dictionary<string, string> m_mapValue = new Dictionary<string, string>();

	public TblRow(string[] aHead, string[] aValue)
	{
		for (int i = 0; i < aHead.Length && i < aValue.Length; ++i)
			m_mapValue[aHead[i]] = aValue[i];
	}

	public bool Has(string strColumn)
	{
		return m_mapValue.ContainsKey(strColumn);
	}

	public string Str(string strColumn)
	{
		string str;
		return m_mapValue.TryGetValue(strColumn, out str) ? str : string.Empty;
	}

	public int Int(string strColumn)
	{
		int n;
		return int.TryParse(Str(strColumn), NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : 0;
	}

	public long Long(string strColumn)
	{
		long n;
		return long.TryParse(Str(strColumn), NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : 0;
	}

	public float Float(string strColumn)
	{
		float f;
		return float.TryParse(Str(strColumn), NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : 0f;
	}

	// 열 값: 숫자 또는 멤버 이름
	public T Enum<T>(string strColumn) where T : struct
	{
		string str = Str(strColumn);
		int n;
		if (int.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
			return (T)System.Enum.ToObject(typeof(T), n);

		T value;
		return System.Enum.TryParse<T>(str, out value) ? value : default(T);
	}

	// 언어별 열 (Name_KR, Name_EN, ...): 열이 없는 언어는 영어, 영어도 없으면 한국어
	public string[] Lang(string strColumn)
	{
		string[] aStr = new string[(int)eLanguage.CNT];
		string strEN = Has(strColumn + "_EN") ? Str(strColumn + "_EN") : Str(strColumn + "_KR");
		for (int i = 0; i < aStr.Length; ++i)
		{
			string strKey = strColumn + "_" + ((eLanguage)i).ToString();
			aStr[i] = Has(strKey) ? Str(strKey) : strEN;
		}
		return aStr;
	}

	// 번호 붙은 열 (Code_0, Code_1, ...)
	public string[] Strs(string strColumn, int nCnt)
	{
		string[] aStr = new string[nCnt];
		for (int i = 0; i < nCnt; ++i)
			aStr[i] = Str(strColumn + "_" + i);
		return aStr;
	}

	public int[] Ints(string strColumn, int nCnt)
	{
		int[] aValue = new int[nCnt];
		for (int i = 0; i < nCnt; ++i)
			aValue[i] = Int(strColumn + "_" + i);
		return aValue;
	}
}
