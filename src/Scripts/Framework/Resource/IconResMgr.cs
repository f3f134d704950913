// 아이콘 리소스 관리: 씬이 바뀔 때 SceneMgr 가 비운다. 아이콘은 ResourceMgr 가 그때그때 읽으므로 따로 들고 있는 것이 없다.
public class IconResMgr
{
	public static void ClearAll()
	{
	}
}
