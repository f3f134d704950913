using UnityEngine;
using System;
using System.Collections.Generic;

// 리소스 관리: 게임에 들어 있는 리소스(Resources)와 패치로 받은 번들(AssetBundle)에서 읽는다.
// 번들 "UI" 의 "MsgBox" 는 Resources 에서는 "Prefabs/UI/MsgBox" 이다.
public class ResourceMgr
{
	static Dictionary<string, AssetBundle> m_mapBundle = new Dictionary<string, AssetBundle>(StringComparer.OrdinalIgnoreCase);

	public static void AddBundle(string strBundle, AssetBundle bundle)
	{
		if (bundle == null)
			return;

		m_mapBundle[strBundle] = bundle;
	}

	public static void DestroyAssetBundle(string strBundle)
	{
		AssetBundle bundle;
		if (m_mapBundle.TryGetValue(strBundle, out bundle) == false)
			return;

		if (bundle != null)
			bundle.Unload(false);
		m_mapBundle.Remove(strBundle);
	}

	// 텍스처 번들(UITexture_*)의 에셋은 텍스처로 읽는다.
	static Type GetAssetType(string strBundle)
	{
		if (strBundle.StartsWith("UITexture", StringComparison.OrdinalIgnoreCase))
			return typeof(Texture2D);
		return typeof(UnityEngine.Object);
	}

	public static UnityEngine.Object Load(string strBundle, string strName, eLoadType loadType = eLoadType.Resource)
	{
		Type type = GetAssetType(strBundle);
		UnityEngine.Object obj = null;

		AssetBundle bundle;
		if (loadType == eLoadType.AssetBundle && m_mapBundle.TryGetValue(strBundle, out bundle) && bundle != null)
			obj = bundle.Load(strName, type);

		if (obj == null)
			obj = Resources.Load("Prefabs/" + strBundle + "/" + strName, type);

		if (obj == null)
			CpDebug.Log("리소스 없음 " + strBundle + "/" + strName);

		return obj;
	}

	public static GameObject Instantiate(string strBundle, string strName, eLoadType loadType = eLoadType.Resource)
	{
		GameObject goRes = Load(strBundle, strName, loadType) as GameObject;
		if (goRes == null)
			return null;

		GameObject go = (GameObject)UnityEngine.Object.Instantiate(goRes);
		go.name = strName;
		return go;
	}
}
