//
// CONT_EFFECT
// 지속 효과 하나 (아이템 옵션, 카드 옵션, 세트 효과, 버프): 종류와 더하는 값, 곱하는 값
//
public struct CONT_EFFECT
{
	public bool		bActive;
	public eContEff	eEffect;
	public float	fAddValue;
	public float	fMultiValue;
	public float	fFunc;
	public string	strFunction;

	public void Init()
	{
		bActive		= false;
		eEffect		= eContEff.CNT;
		fAddValue	= 0f;
		fMultiValue	= 0f;
		fFunc		= 0f;
		strFunction	= string.Empty;
	}
}
