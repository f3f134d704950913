//
// CRaidInfo
// 레이드 오브젝트의 에너지
//
public class CRaidInfo
{
	public int nMaxEnergy;
	public int nCurEnergy;
}
