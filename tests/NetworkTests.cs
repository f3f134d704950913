using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using NETWORK;
using NETWORK.Protocol;
using NETWORK.Util;
using Xunit;

namespace Tests
{
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct ECHO_TEST_DATA
	{
		public int nValue;
		public long lValue;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
		public string szName;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public ushort[] aValue;
	}

	public class NetworkTests
	{
		static ECHO_TEST_DATA Sample()
		{
			return new ECHO_TEST_DATA { nValue = -123456, lValue = 0x1122334455667788, szName = "용사Alice", aValue = new ushort[] { 1, 300, 65535 } };
		}

		static void AssertSame(ECHO_TEST_DATA expected, ECHO_TEST_DATA actual)
		{
			Assert.Equal(expected.nValue, actual.nValue);
			Assert.Equal(expected.lValue, actual.lValue);
			Assert.Equal(expected.szName, actual.szName);
			Assert.Equal(expected.aValue, actual.aValue);
		}

		static byte[] ReadExactly(Socket s, int size)
		{
			byte[] buf = new byte[size];
			int got = 0;
			while (got < size)
			{
				int n = s.Receive(buf, got, size - got, SocketFlags.None);
				Assert.True(n > 0, "peer: line closed");
				got += n;
			}
			return buf;
		}

		[Fact]
		public void StructSentByNetworkComesBackToTheHandlerOfItsTypeAndId()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			var net = new Network();
			try
			{
				ECHO_TEST_DATA sent = Sample();
				byte[] replyBody = null;
				int wrongHandlerCalls = 0;
				byte[] noticeBody = null;
				net.AddHandler(MSGT.LOGIN, LOGIN_MSG.SERVER_INFO_NOTICE, body => { noticeBody = body; return true; });
				net.AddHandler(MSGT.LOGIN, LOGIN_MSG.LOGIN_RES, body => { replyBody = body; return true; });
				net.AddHandler(MSGT.LOGIN, LOGIN_MSG.REGIST_RES, body => { wrongHandlerCalls++; return true; });
				net.AddHandler(MSGT.USER, LOGIN_MSG.LOGIN_RES, body => { wrongHandlerCalls++; return true; });

				var connected = new ManualResetEventSlim();
				Assert.True(net.Connect("", "127.0.0.1", port, (ok, line, auto) => { if (ok) connected.Set(); }));
				Socket peer = listener.AcceptSocket();
				Assert.True(connected.Wait(5000));
				Assert.True(net.Send(MSGT.LOGIN, LOGIN_MSG.LOGIN_REQ, sent));

				// the peer reads the frame: plain header, then the transformed body
				int headSize = new PACKET().head.GetSize();
				var head = (_MSG_HEADER_EX)NetUtil.ByteToObject(ReadExactly(peer, headSize), typeof(_MSG_HEADER_EX));
				int bodySize = Marshal.SizeOf(typeof(ECHO_TEST_DATA));
				Assert.Equal((byte)MSGT.LOGIN, head.H.m_byType);
				Assert.Equal(LOGIN_MSG.LOGIN_REQ, head.H.m_byMsg);
				Assert.Equal(headSize + bodySize, head.H.m_wSize);
				byte[] body = ReadExactly(peer, bodySize);
				byte[] plain = null;
				NetUtil.ObjectToByte(ref plain, sent);
				Assert.NotEqual(plain, body);
				NetSecurity.Decrypt(PACKET_VERSION.PV_LOCAL_KEY, 0, body, body, bodySize);
				AssertSame(sent, NetUtil.PACKET<ECHO_TEST_DATA>(body));

				// a frame with no body comes first: the line stays up and its handler gets an empty body
				var notice = new PACKET();
				notice.head.H.m_byType = (byte)MSGT.LOGIN;
				notice.head.H.m_byMsg = LOGIN_MSG.SERVER_INFO_NOTICE;
				notice.head.H.m_wSize = (ushort)headSize;
				byte[] noticeBytes = null;
				NetUtil.ObjectToByte(ref noticeBytes, notice.head);
				peer.Send(noticeBytes);

				// and answers with the same struct as LOGIN_RES
				var reply = new PACKET();
				reply.head.H.m_byType = (byte)MSGT.LOGIN;
				reply.head.H.m_byMsg = LOGIN_MSG.LOGIN_RES;
				int size = NetUtil.ObjectToByte(ref reply.byData, NetUtil.PACKET<ECHO_TEST_DATA>(body));
				reply.head.H.m_wSize = (ushort)(headSize + size);
				NetSecurity.Encrypt(PACKET_VERSION.PV_LOCAL_KEY, 0, reply.byData, reply.byData, size);
				byte[] headBytes = null;
				NetUtil.ObjectToByte(ref headBytes, reply.head);
				peer.Send(headBytes.Concat(reply.byData).ToArray());

				var clock = Stopwatch.StartNew();
				while (replyBody == null && clock.ElapsedMilliseconds < 5000)
				{
					net.Update();
					Thread.Sleep(5);
				}
				Assert.NotNull(replyBody);
				Assert.Empty(noticeBody);
				AssertSame(sent, NetUtil.PACKET<ECHO_TEST_DATA>(replyBody));
				Assert.Equal(0, wrongHandlerCalls);
				peer.Close();
			}
			finally
			{
				net.Disconnect();
				net.Release();
				listener.Stop();
			}
		}

		[Fact]
		public void VirtualServerDispatchesAQueuedPacketAndDropsOneOfATypeOutOfRange()
		{
			VirtualServer.Init();
			byte[] got = null;
			VirtualServer.AddHandler(LINE.GAME, MSGT.USER, USER_MSG.USERINFO_RES, body => { got = body; return true; });

			var bad = new PACKET();
			bad.head.H.m_byType = 22;
			bad.head.H.m_byMsg = USER_MSG.USERINFO_RES;
			bad.byData = new byte[] { 9 };
			var good = new PACKET();
			good.head.H.m_byType = (byte)MSGT.USER;
			good.head.H.m_byMsg = USER_MSG.USERINFO_RES;
			good.byData = new byte[] { 1, 2, 3 };
			VirtualServer.RecvPacket(bad);
			VirtualServer.RecvPacket(good);

			VirtualServer.Update();
			Assert.Null(got);
			VirtualServer.Update();
			Assert.Equal(new byte[] { 1, 2, 3 }, got);
		}
	}
}
