using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
	// Heads every request: the session key and name that LOGIN_RES gave.
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct CLIENT_PACKET
	{
		public ulong nSessionKey;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
		public string szName;

		public CLIENT_PACKET(bool b)
		{
			nSessionKey = User.data.nSessionKey;
			szName = User.data.chName;
		}
	}
}
