using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NETWORK.Protocol;

namespace NETWORK.Util
{
	// Marshalling of packet structs (sequential, Pack = 1, UTF-16 fixed strings) and a line's send and receive queues,
	// shared by the socket threads and the main thread.
	public class NetUtil
	{
		Queue<PACKET> m_SendQueue = new Queue<PACKET>();
		Queue<PACKET> m_RecvQueue = new Queue<PACKET>();

		// Writes the struct's bytes into buf (made anew when missing or too short); returns their count.
		public static int ObjectToByte(ref byte[] buf, object obj)
		{
			int size = Marshal.SizeOf(obj);
			if (buf == null || buf.Length < size)
				buf = new byte[size];

			IntPtr ptr = Marshal.AllocHGlobal(size);
			try
			{
				Marshal.StructureToPtr(obj, ptr, false);
				Marshal.Copy(ptr, buf, 0, size);
			}
			finally
			{
				Marshal.FreeHGlobal(ptr);
			}
			return size;
		}

		// Reads a struct of type t from the front of data.
		public static object ByteToObject(byte[] data, Type t)
		{
			int size = Marshal.SizeOf(t);
			IntPtr ptr = Marshal.AllocHGlobal(size);
			try
			{
				Marshal.Copy(new byte[size], 0, ptr, size);
				Marshal.Copy(data, 0, ptr, Math.Min(size, data.Length));
				return Marshal.PtrToStructure(ptr, t);
			}
			finally
			{
				Marshal.FreeHGlobal(ptr);
			}
		}

		// A received body as the struct its handler reads.
		public static T PACKET<T>(byte[] data)
		{
			return (T)ByteToObject(data, typeof(T));
		}

		public void AddSendPacket(PACKET packet)
		{
			lock (m_SendQueue)
				m_SendQueue.Enqueue(packet);
		}

		public PACKET GetSendPacket(out bool bResult)
		{
			lock (m_SendQueue)
			{
				bResult = m_SendQueue.Count > 0;
				return bResult ? m_SendQueue.Dequeue() : new PACKET();
			}
		}

		public void AddRecvPacket(PACKET packet)
		{
			lock (m_RecvQueue)
				m_RecvQueue.Enqueue(packet);
		}

		public PACKET GetRecvPacket(out bool bResult)
		{
			lock (m_RecvQueue)
			{
				bResult = m_RecvQueue.Count > 0;
				return bResult ? m_RecvQueue.Dequeue() : new PACKET();
			}
		}
	}
}
