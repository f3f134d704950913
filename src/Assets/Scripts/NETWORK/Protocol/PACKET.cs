namespace NETWORK.Protocol
{
	// A frame in the send or receive queue: its header and its body.
	public struct PACKET
	{
		public _MSG_HEADER_EX head;
		public byte[] byData;
	}
}
