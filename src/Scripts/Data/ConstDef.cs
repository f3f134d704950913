//
// ConstDef
// 서버와 같은 상수
//
public class ConstDef
{
	public enum eConstDef
	{
		BATTLE_ARENA_MAX_ENEMY_CNT = 5,

		BATTLE_ARENA_MAX_PARTY_CNT = 5,

		MAX_REWARD_COUNT = 11,

		BATTLE_ARENA_RECORD_LIST_MAX_CNT = 20,

		BATTLE_ARENA_LIST_MAX_CNT = 50,
	}
}
