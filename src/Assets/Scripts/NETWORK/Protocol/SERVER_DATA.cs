using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
	// One server of SERVER_INFO_NOTICE: the game server listens on wPort, the chat server on wChatPort.
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct SERVER_DATA
	{
		public ushort wIndex;
		public byte byWorldID;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string szDomainName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string szAddr;
		public ushort wPort;
		public ushort wChatPort;
	}
}
