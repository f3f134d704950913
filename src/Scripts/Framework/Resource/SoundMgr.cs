using UnityEngine;
using System.Collections.Generic;

// 사운드 관리: 배경음(BGM)과 효과음. 소리 파일은 빈 자리표시(placeholder)라 재생은 상태로만 남는다.
public class SoundMgr
{
	public const string BGM_LOBBY = "BGM_Lobby";

	public static string m_strCurBGM = string.Empty;
	public static UnityEngine.Object m_BGMClip = null;
	public static float m_fBGMVolume = 0.5f;
	public static float m_fEffectVolume = 0.5f;

	// 읽어 둔 효과음 (씬이 바뀌면 비운다)
	static Dictionary<string, UnityEngine.Object> m_mapEffect = new Dictionary<string, UnityEngine.Object>();

	public static void PlayBGM(string strName, float fVolume = 1.0f, eLoadType loadType = eLoadType.AssetBundle)
	{
		if (m_strCurBGM == strName && m_BGMClip != null)
			return;

		m_strCurBGM = strName;
		m_BGMClip = ResourceMgr.Load("Sound", strName, loadType);
		CpDebug.Log("PlayBGM " + strName + " volume " + (fVolume * m_fBGMVolume));
	}

	static void PlayEffect(string strName, float fDelay, float fVolume, float fLifeTime, eLoadType loadType)
	{
		UnityEngine.Object clip;
		if (m_mapEffect.TryGetValue(strName, out clip) == false || clip == null)
		{
			clip = ResourceMgr.Load("Sound", strName, loadType);
			if (clip != null)
				m_mapEffect[strName] = clip;
		}
		CpDebug.Log("PlayEffect " + strName + " delay " + fDelay + " volume " + (fVolume * m_fEffectVolume));
	}

	public static void PlayUIEffectSound(string strName, float fDelay = 0.0f, float fVolume = 1.0f, float fLifeTime = -1.0f, eLoadType loadType = eLoadType.AssetBundle)
	{
		PlayEffect(strName, fDelay, fVolume, fLifeTime, loadType);
	}

	public static void PlayGameEffectSound(string strName, float fDelay = 0.0f, float fVolume = 1.0f, float fLifeTime = -1.0f, eLoadType loadType = eLoadType.AssetBundle)
	{
		PlayEffect(strName, fDelay, fVolume, fLifeTime, loadType);
	}

	public static void VolumeBGM(float fVolume)
	{
		m_fBGMVolume = fVolume;
	}

	public static void VolumeEffect(float fVolume)
	{
		m_fEffectVolume = fVolume;
	}

	public static void ClearAll()
	{
		m_mapEffect.Clear();
	}
}
