using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
	// Frame header: the whole frame's size (header included), the message type (MSGT) and the id within it.
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct _MSG_HEADER
	{
		public ushort m_wSize;
		public byte m_byType;
		public byte m_byMsg;
	}
}
