namespace NETWORK.Protocol
{
	// Which key NetSecurity transforms a packet body with.
	public enum PACKET_VERSION
	{
		PV_LOCAL_KEY,
	}
}
