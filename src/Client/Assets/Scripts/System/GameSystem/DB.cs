using UnityEngine;

// 로컬 저장 (PlayerPrefs).
public class DB
{
	static string Key(string strKey)
	{
		return User.PlayerPrefsID + "_" + strKey;
	}

	public static void Save_Stage(int nStageIdx)
	{
		PlayerPrefs.SetInt(Key("STAGE"), nStageIdx);
		PlayerPrefs.Save();
	}

	// 새로 얻은 것 표시용 키 (시리얼)
	public static void Save_NewKey(string strSerial)
	{
		PlayerPrefs.SetInt(Key("NEW_" + strSerial), 1);
	}

	public static void Delete_NewKey(string strSerial)
	{
		PlayerPrefs.DeleteKey(Key("NEW_" + strSerial));
	}

	public static void Save_QuadRuple(bool bActive)
	{
		PlayerPrefs.SetInt(Key("QUADRUPLE"), bActive ? 1 : 0);
		PlayerPrefs.Save();
	}

	public static void Save_BattleOption()
	{
		PlayerPrefs.SetInt(Key("AUTO_SKILL"), User.bAutoSkill ? 1 : 0);
		PlayerPrefs.SetInt(Key("FAST"), User.byFast);
		PlayerPrefs.Save();
	}

	public static void Load_BattleOption()
	{
		User.bAutoSkill = PlayerPrefs.GetInt(Key("AUTO_SKILL"), 0) == 1;
		User.byFast = (byte)PlayerPrefs.GetInt(Key("FAST"), 0);
		if (User.byFast == 2 && PlayerPrefs.GetInt(Key("QUADRUPLE"), 0) == 0)
			User.byFast = 1;
	}
}
