// 이벤트 던전 : 미궁과 같은 입장 파티 화면.
public class EventDungeonMgr
{
	public static void Enter_Party_Labyrinth()
	{
		Labyrinth.Enter_Party_Labyrinth();
	}
}
