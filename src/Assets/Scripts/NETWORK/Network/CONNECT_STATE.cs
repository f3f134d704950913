namespace NETWORK
{
	// State of a line's socket.
	public enum CONNECT_STATE
	{
		DISCONNECT,
		TRYCONNECT,
		CONNECT,
		INIT,
	}
}
