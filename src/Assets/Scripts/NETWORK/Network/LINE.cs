namespace NETWORK
{
	// The client's server lines, one Network (socket) each.
	public enum LINE
	{
		LOGIN,
		GAME,
		CHAT,
		BATTLE,
		CNT,
	}
}
