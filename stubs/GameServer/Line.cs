// Stand-in for the game's login, game and chat servers (not the real server): one listening line on loopback.
// Frames are the game's own: _MSG_HEADER_EX in plain, then the body through NetSecurity, marshalled by NetUtil.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NETWORK;
using NETWORK.Protocol;
using NETWORK.Util;

namespace GameServer
{
	public delegate void Handler(Session s, byte[] body);

	// One connected client on a line.
	public class Session
	{
		public readonly Line Line;
		readonly Socket m_Socket;
		readonly object m_SendLock = new object();
		public Account Account;				// the account logged in on this line (game line), or null
		public string Fenvirio;				// the publisher account the login line's LOGIN_REQ named

		public Session(Line line, Socket socket)
		{
			Line = line;
			m_Socket = socket;
		}

		public void Send(MSGT type, byte msg, object body)
		{
			byte[] data = null;
			int size = NetUtil.ObjectToByte(ref data, body);
			NetSecurity.Encrypt(PACKET_VERSION.PV_LOCAL_KEY, 0, data, data, size);
			_MSG_HEADER_EX head = new _MSG_HEADER_EX();
			head.H.m_byType = (byte)type;
			head.H.m_byMsg = msg;
			head.H.m_wSize = (ushort)(size + head.GetSize());
			byte[] headBytes = null;
			NetUtil.ObjectToByte(ref headBytes, head);
			lock (m_SendLock)
			{
				try
				{
					m_Socket.Send(headBytes, head.GetSize(), SocketFlags.None);
					m_Socket.Send(data, size, SocketFlags.None);
				}
				catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
				{
				}
			}
		}

		public void Close()
		{
			try { m_Socket.Close(); } catch (Exception) { }
		}

		bool ReadFull(byte[] buf, int len)
		{
			int got = 0;
			while (got < len)
			{
				int n = m_Socket.Receive(buf, got, len - got, SocketFlags.None);
				if (n <= 0)
					return false;
				got += n;
			}
			return true;
		}

		internal void Run()
		{
			int headSize = new _MSG_HEADER_EX().GetSize();
			byte[] headBuf = new byte[headSize];
			try
			{
				while (ReadFull(headBuf, headSize))
				{
					_MSG_HEADER_EX head = (_MSG_HEADER_EX)NetUtil.ByteToObject(headBuf, typeof(_MSG_HEADER_EX));
					byte[] body = new byte[head.H.m_wSize - headSize];
					if (!ReadFull(body, body.Length))
						break;
					NetSecurity.Decrypt(PACKET_VERSION.PV_LOCAL_KEY, 0, body, body, body.Length);
					Line.Dispatch(this, (MSGT)head.H.m_byType, head.H.m_byMsg, body);
				}
			}
			catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
			{
			}
			Line.Closed(this);
		}
	}

	// A listening socket with its handlers, keyed by message type and id.
	public class Line
	{
		public readonly string Name;
		readonly TcpListener m_Listener;
		readonly Dictionary<(MSGT, byte), Handler> m_Handlers = new Dictionary<(MSGT, byte), Handler>();
		readonly List<Session> m_Sessions = new List<Session>();
		readonly object m_Lock;

		// Every message the line received, in order: (type, id).
		public readonly List<(MSGT, byte)> Received = new List<(MSGT, byte)>();

		public Line(string name, IPAddress host, int port, object stateLock)
		{
			Name = name;
			m_Lock = stateLock;
			m_Listener = new TcpListener(host, port);
		}

		public int Port { get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; } }

		// The clients connected now (a copy).
		public List<Session> Sessions { get { lock (m_Sessions) return new List<Session>(m_Sessions); } }

		public void On(MSGT type, byte msg, Handler h)
		{
			m_Handlers[(type, msg)] = h;
		}

		// The handler set for a message, or null.
		public Handler Handler(MSGT type, byte msg)
		{
			Handler h;
			return m_Handlers.TryGetValue((type, msg), out h) ? h : null;
		}

		public void Start()
		{
			m_Listener.Start();
			Thread t = new Thread(() =>
			{
				while (true)
				{
					Socket socket;
					try { socket = m_Listener.AcceptSocket(); }
					catch (Exception) { return; }
					Session s = new Session(this, socket);
					lock (m_Sessions)
						m_Sessions.Add(s);
					new Thread(s.Run) { IsBackground = true, Name = Name + " session" }.Start();
				}
			});
			t.IsBackground = true;
			t.Name = Name + " listener";
			t.Start();
		}

		public void Stop()
		{
			m_Listener.Stop();
			lock (m_Sessions)
			{
				foreach (Session s in m_Sessions)
					s.Close();
				m_Sessions.Clear();
			}
		}

		internal void Closed(Session s)
		{
			lock (m_Sessions)
				m_Sessions.Remove(s);
		}

		internal void Dispatch(Session s, MSGT type, byte msg, byte[] body)
		{
			Handler h;
			lock (m_Lock)
			{
				lock (Received)
					Received.Add((type, msg));
				if (!m_Handlers.TryGetValue((type, msg), out h))
				{
					Console.WriteLine("[" + Name + "] no handler for " + type + "/" + msg);
					return;
				}
				h(s, body);
			}
		}
	}
}
