using UnityEngine;

// 디버그 로그
public class CpDebug
{
	public static void Log(object str)
	{
		Debug.Log(str);
	}
}
