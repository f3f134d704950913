//
// CBuff
// 유닛에 걸린 버프 하나: 버프 데이터와 그 지속 효과
//
public class CBuff
{
	public enum eBuffType
	{
		BUFF = 0,

		DEBUFF,
	}

	public CBuffData		tbl;
	public CONT_EFFECT[]	aContEff = new CONT_EFFECT[0];

	public bool IsValid()
	{
		return tbl != null;
	}
}
