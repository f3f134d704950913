// 유닛 인벤토리 : 영웅 관리 화면 (CpUI_PartyEx 의 HeroManagement / SellHero / ExtractHero 상태) 이 유닛 목록을 보여 준다.
public class InvenUnit
{
	public static CpUI_PartyEx m_CpUI_InvenUnit;

	public static bool IsShow()
	{
		m_CpUI_InvenUnit = CpUI_PartyEx.m_This;
		if (m_CpUI_InvenUnit == null || m_CpUI_InvenUnit.gameObject.activeSelf == false)
			return false;

		switch (CpUI_PartyEx.UIState)
		{
		case CpUI_PartyEx.eState.HeroManagement:
		case CpUI_PartyEx.eState.SellHero:
		case CpUI_PartyEx.eState.ExtractHero:
			return true;
		}
		return false;
	}
}
