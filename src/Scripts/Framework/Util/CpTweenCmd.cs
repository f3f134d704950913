using UnityEngine;
using System;
using System.Collections.Generic;

// 시간차 연출 명령: 켜고 끄기, 알파, 크기, 위치, 텍스처, 삭제를 지연 시간 뒤에 실행한다.
// 명령은 호스트 오브젝트에 붙은 이 컴포넌트가 시간을 세어 실행한다.
public class CpTweenCmd : MonoBehaviour
{
	class Cmd
	{
		public float m_fTime;
		public bool m_bIgnoreTimeScale;
		public Action m_Action;
	}

	List<Cmd> m_lstCmd = new List<Cmd>();

	static GameObject m_goHost;	// root 없이 꺼진 target 을 켤 때 시간을 세는 곳 (꺼진 오브젝트의 Update 는 돌지 않는다)

	static void Add(GameObject goHost, float fDelay, bool bIgnoreTimeScale, Action action)
	{
		if (goHost == null)
			return;

		if (fDelay <= 0.0f)
		{
			action();
			return;
		}

		CpTweenCmd cp = goHost.GetComponent<CpTweenCmd>();
		if (cp == null)
			cp = goHost.AddComponent<CpTweenCmd>();

		Cmd cmd = new Cmd();
		cmd.m_fTime = fDelay;
		cmd.m_bIgnoreTimeScale = bIgnoreTimeScale;
		cmd.m_Action = action;
		cp.m_lstCmd.Add(cmd);
	}

	void Update()
	{
		float fReal = Time.unscaledDeltaTime;
		float fGame = Time.deltaTime;

		List<Cmd> lstRun = null;
		for (int i = 0; i < m_lstCmd.Count; )
		{
			Cmd cmd = m_lstCmd[i];
			cmd.m_fTime -= cmd.m_bIgnoreTimeScale ? fReal : fGame;
			if (cmd.m_fTime <= 0.0f)
			{
				if (lstRun == null)
					lstRun = new List<Cmd>();
				lstRun.Add(cmd);
				m_lstCmd.RemoveAt(i);
			}
			else
				++i;
		}

		if (lstRun == null)
			return;

		foreach (Cmd cmd in lstRun)
			cmd.m_Action();
	}

	// root 에서 시간을 세어 target 을 켜거나 끈다. root 가 없으면 target 에서 (꺼져 있으면 m_goHost 에서).
	public static void Active(GameObject goRoot, GameObject goTarget, bool bActive, float fDelay = 0.0f, bool bIgnoreTimeScale = true)
	{
		if (goTarget == null)
			return;

		if (goRoot == null && goTarget.activeInHierarchy == false)
		{
			if (m_goHost == null)
				m_goHost = new GameObject("CpTweenCmd");
			goRoot = m_goHost;
		}
		Add(goRoot != null ? goRoot : goTarget, fDelay, bIgnoreTimeScale, () =>
		{
			if (goTarget != null)
				goTarget.SetActive(bActive);
		});
	}

	public static void Alpha(GameObject go, float fDuration, float fAlpha, float fDelay,
		UITweener.Method method = UITweener.Method.Linear, UITweener.Style style = UITweener.Style.Once, bool bIgnoreTimeScale = true)
	{
		Add(go, fDelay, bIgnoreTimeScale, () =>
		{
			if (go == null)
				return;
			TweenAlpha ta = TweenAlpha.Begin(go, fDuration, fAlpha);
			ta.method = method;
			ta.style = style;
			ta.ignoreTimeScale = bIgnoreTimeScale;
		});
	}

	public static void Scale(GameObject go, float fDuration, Vector3 vScale, float fDelay, bool bIgnoreTimeScale = true)
	{
		Add(go, fDelay, bIgnoreTimeScale, () =>
		{
			if (go == null)
				return;
			TweenScale ts = TweenScale.Begin(go, fDuration, vScale);
			ts.ignoreTimeScale = bIgnoreTimeScale;
		});
	}

	public static void Position(GameObject go, float fDuration, Vector3 vPos, float fDelay, bool bIgnoreTimeScale = true)
	{
		Add(go, fDelay, bIgnoreTimeScale, () =>
		{
			if (go == null)
				return;
			TweenPosition tp = TweenPosition.Begin(go, fDuration, vPos);
			tp.ignoreTimeScale = bIgnoreTimeScale;
		});
	}

	// go 의 UITexture 에 번들의 텍스처를 넣는다.
	public static void Texture(GameObject go, string strBundle, string strName, float fDelay = 0.0f, bool bPixelPerfect = false, eShader shader = eShader.Alpha)
	{
		Add(go, fDelay, true, () =>
		{
			if (go == null)
				return;
			UITexture ut = go.GetComponent<UITexture>();
			if (ut == null)
				return;
			ut.mainTexture = ResourceMgr.Load(strBundle, strName, eLoadType.AssetBundle) as Texture;
			if (bPixelPerfect)
				ut.MakePixelPerfect();
		});
	}

	public static void Destroy(GameObject go, float fDelay, bool bIgnoreTimeScale = true)
	{
		Add(go, fDelay, bIgnoreTimeScale, () =>
		{
			if (go != null)
				UnityEngine.Object.Destroy(go);
		});
	}
}
