// 전투 메시지 연출 중 여부.
public class BattleMsg
{
	public static bool IsPlay;
}
