namespace NETWORK.Protocol
{
	// Why the server closes the game line (CLOSE_SOCKET_NOTICE nResult); any other value offers a restart.
	public enum DISCONNECT_RESULT
	{
		HACKING_ALERT = 1,
		KINGDOMWAR_BLOCK_USER = 2,
	}
}
