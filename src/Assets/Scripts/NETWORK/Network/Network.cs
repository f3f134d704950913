/*
 * Runs a TCP client that frames each message as a fixed header plus an encrypted body, moving
 * packets between the caller's loop and two background threads. The constructor starts a send
 * thread and a receive thread, and both idle until the connection state is CONNECT. The receive
 * thread then reads whole packets, decrypts them and queues them in NetUtil, while the send thread
 * writes queued packets to the socket. Update drains the receive queue into handlers registered by
 * type and message number, reconnects when a connect was requested but the state fell to
 * DISCONNECT, and restarts ended threads. The connection state is a shared field written by
 * Update, the connect callback and the receive thread.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using UnityEngine;
using NETWORK.Protocol;
using NETWORK.Util;

namespace NETWORK
{ 
/// <summary>
/// Packed with no padding, so it takes 4 + 8 = 12 bytes when marshalled into the header.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _ENCRYPT_INFO
{
    public UInt32 dwSequenceNum;
    public Int64 llSyncTime;     //double -> Int64는 Int64 형태로 변경해서 보내줘도 double로 변경해서 받을 수 있어서 작업

    /// <summary>
    /// Zeroes both fields; Send does not call it, so outgoing headers keep the default zero values.
    /// </summary>
    public void Init()
    {
        dwSequenceNum = 0;
        llSyncTime = 0;
    }
}
        
/// <summary>
/// Header written before every body: the base header followed by the 12-byte encryption block,
/// packed so its marshalled size equals the bytes read or written for one header.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _MSG_HEADER_EX
{
        public _MSG_HEADER H;
    	public _ENCRYPT_INFO EncryptInfo;       // 20131021 header에 추가된 암호화 정보
        
    	/// <summary>
    	/// Sum of the marshalled sizes of both parts, which is 12 plus the size of _MSG_HEADER;
    	/// m_nHeaderSize, the header buffers and every body length computation depend on it.
    	/// </summary>
    	public int GetSize()
    	{
            return ( Marshal.SizeOf(H) + Marshal.SizeOf(this.EncryptInfo) );			
    	}        
}      

    public class Network
    { 
        /// <summary>
        /// Handler for one message kind; it receives only the decrypted body, and Update ignores
        /// its bool result.
        /// </summary>
        public delegate bool Callback(byte[] o);
        /// <summary>
        /// Told whether a connect succeeded, with nLine and the auto-reconnect flag passed back.
        /// </summary>
        public delegate void ConnectCallback(bool b, int line, bool m_bAutoReconnect);

        NetUtil NUtil = new NetUtil();

        public int nLine = 0;
        public string m_strDomain;
        public string m_strAddr;
        public int  m_nPort;

        public Socket hSocket = null;
        public int m_nHeaderSize;

        /// <summary>
        /// True while a connection is wanted; Update reconnects whenever it is set and the state is
        /// DISCONNECT, and only Disconnect clears it.
        /// </summary>
        public bool m_bCmdConnect = false;
        public CONNECT_STATE m_eConnectState = CONNECT_STATE.DISCONNECT;
        public bool m_bAutoReconnect = false;   //장시간 접속 유지를 위하여 장비가 연결되어 있는 시간 확보를 위한 자동 연결 여부

        /// <summary>
        /// Index into the resolved address list for the next attempt; advanced after each attempt
        /// and wrapped to 0 when past the end.
        /// </summary>
        public int m_nHostIndex = 0;
        public int m_nRetryConnect = 0;

        Thread hSendThread;
        Thread hRecvThread;

        /// <summary>
        /// Loop flags for the two threads; Release clears them so each loop exits, and Update then
        /// no longer restarts them.
        /// </summary>
        bool bSendThread = false;
        bool bRecvThread = false;

        //쓰레드 종료
        public void Release()
        {
            if(bSendThreadAlive)
            {
                bSendThread = false;
            }

            if(bRecvThreadAlive)
            {
                bRecvThread = false;
            }
        }

        /// <summary>
        /// Set by each thread when it starts and cleared when its loop ends; Update uses them to
        /// decide whether to start a replacement thread.
        /// </summary>
        private bool bSendThreadAlive = false;
        private bool bRecvThreadAlive = false;

        /// <summary>
        /// Key versions passed to NetSecurity to encrypt outgoing bodies and decrypt incoming ones.
        /// </summary>
        PACKET_VERSION sendPacketVer = PACKET_VERSION.PV_LOCAL_KEY;
        PACKET_VERSION recvPacketVer = PACKET_VERSION.PV_LOCAL_KEY;

        /// <summary>
        /// Dispatch table indexed by header type below 22 and message number below 256; Update logs
        /// and drops a message whose slot is empty.
        /// </summary>
        public Callback[,] netHandler = new Callback[22, 256];        
        public ConnectCallback connectHandler = null;
        
        /// <summary>
        /// The header size is taken from a fresh PACKET before the threads start, because both
        /// threads size their header buffers from m_nHeaderSize.
        /// </summary>
        public Network()
        {
            m_nHeaderSize = new PACKET().head.GetSize();

            bSendThread = true;
            hSendThread = new System.Threading.Thread(new ThreadStart(SendThread));
            hSendThread.Start();

            bRecvThread = true;
            hRecvThread = new System.Threading.Thread(new ThreadStart(RecvThread));
            hRecvThread.Start();
        }

        /// <summary>
        /// Registers fn for one type and message, replacing any previous handler; an out-of-range
        /// type or message returns false and leaves the table unchanged.
        /// </summary>
        public bool AddHandler(NETWORK.Protocol.MSGT t, int msg, Callback fn)
        {
            if((int)t >= 22)
            {
                return false;
            }

            if(msg >= 256)
            {
                return false;
            }

            netHandler[(int)t, msg] = fn;

            return true;
        }

        /// <summary>
        /// Runs the connection state machine and dispatches received packets, so handlers run on
        /// the thread that calls Update, not on the receive thread.
        /// </summary>
        public void Update()
        {
            switch(m_eConnectState)
            {
                case CONNECT_STATE.DISCONNECT:
                    if (m_bCmdConnect)
                    {
                        // Automatic reconnect: reuses the stored target and callback and sets
                        // m_bAutoReconnect to true.
                        Connect(m_strDomain, m_strAddr, m_nPort, connectHandler, true);
                    }
                    return;
                case CONNECT_STATE.CONNECT:                    
                    break;
                case CONNECT_STATE.TRYCONNECT:                    
                    // A connect is in flight, and ConnectHandler will move the state on.
                    return;
            }

            bool bResult;

            // Drains every queued packet in one call; the loop ends when the queue reports empty.
            do 
            { 
                bResult = false; 
                PACKET packet = NUtil.GetRecvPacket(out bResult); 
                if (bResult) 
                { 
                    // A packet with an out-of-range type ends this call before the thread check
                    // below, leaving any later packets queued for the next Update.
                    if(packet.head.H.m_byType >= 22 || packet.head.H.m_byMsg >= 256)
                    {
                        return;
                    }

                    Callback temp = netHandler[(int)packet.head.H.m_byType, packet.head.H.m_byMsg];

                    if (temp != null)
                    { 
                        temp(packet.byData);
                    }     
                    else
                    {
                        CpDebug.Log("UnRegist Msg [{0},{1}] " + packet.head.H.m_byType + "    " + packet.head.H.m_byMsg);
                    }
                } 
            } while (bResult);

            // Restarts a thread that has ended while its loop flag is still set; the alive flag is
            // set here, before Start, so the next Update does not start another one.
            if (bSendThread && !bSendThreadAlive)
            {
                bSendThreadAlive = true;
                hSendThread = new System.Threading.Thread(new ThreadStart(SendThread));
                hSendThread.Start();
            }

            if (bRecvThread && !bRecvThreadAlive)
            {
                bRecvThreadAlive = true;
                hRecvThread = new System.Threading.Thread(new ThreadStart(RecvThread));
                hRecvThread.Start();
            }
        }

        /// <summary>
        /// Completion callback for BeginConnect; EndConnect throws when the connect failed, which
        /// becomes DISCONNECT and a false report to connectHandler.
        /// </summary>
        public void ConnectHandler(IAsyncResult ar)
        {
            try
            {
                hSocket.EndConnect(ar);

                m_eConnectState = CONNECT_STATE.CONNECT;
                connectHandler(true, nLine, m_bAutoReconnect);
            }
            catch (Exception ex)
            {
                m_eConnectState = CONNECT_STATE.DISCONNECT;
                connectHandler(false, nLine, m_bAutoReconnect);
                CpDebug.Log("Handler" + ex.ToString());
            }

            CpDebug.Log("ConnectHandler" + m_eConnectState.ToString());
        }

        /// <summary>
        /// Resolves the target through DNS, preferring m_strDomain when it is non-empty, and starts
        /// a non-blocking connect to one resolved address; it returns true once the connect has
        /// started, not when it completes.
        /// </summary>
        bool Connect()
        {
            try
            {
                IPHostEntry hostEntry;

                if (m_strDomain.Length > 0)
                {
                    hostEntry = Dns.GetHostEntry(m_strDomain);
                }
                else
                {
                    hostEntry = Dns.GetHostEntry(m_strAddr);
                }

				for(int i = 0; i < hostEntry.AddressList.Length; i++)
				{
					CpDebug.Log("SERVER ADDR : " + hostEntry.AddressList[i].ToString());
				}
				
				// Round robin over addresses: with two addresses the attempts use index 0, then 1,
				// then index 2 wraps back to 0. An empty list also wraps to 0, the indexing below
				// throws, and the attempt ends in DISCONNECT.
				if (m_nHostIndex >= hostEntry.AddressList.Length)
				{
					m_nHostIndex = 0;
				}

                hSocket = new Socket(hostEntry.AddressList[m_nHostIndex].AddressFamily, SocketType.Stream, ProtocolType.Tcp);

                SetSocketConfig();

                hSocket.BeginConnect(hostEntry.AddressList[m_nHostIndex], m_nPort, new AsyncCallback(ConnectHandler), hSocket);

				m_nHostIndex++;

                return true;
            }
			catch (Exception e)
			{
                // DNS or socket errors leave the state DISCONNECT, so Update tries again while
                // m_bCmdConnect is set.
                CpDebug.Log("Connect" + e.ToString());
                m_eConnectState = CONNECT_STATE.DISCONNECT;
                return false;
			}
        }

        /// <summary>
        /// Reconnects with the stored domain, address, port and callback and counts the attempt;
        /// refused unless the state is DISCONNECT.
        /// </summary>
        public bool RetryConnect()
        {
            if (m_eConnectState != CONNECT_STATE.DISCONNECT)
            {
                return false;
            }

            m_bCmdConnect = true;
            m_eConnectState = CONNECT_STATE.TRYCONNECT;
            m_nRetryConnect++;

            return Connect();
        }

        /// <summary>
        /// Accepted only from DISCONNECT; stores the target and callback and resets the retry count
        /// before starting the attempt.
        /// </summary>
        public bool Connect(string domain, string address, int portNum, ConnectCallback fn, bool bAuto = false)
        {
            if(m_eConnectState != CONNECT_STATE.DISCONNECT)
            {
                return false;
            }
            
            m_bCmdConnect = true;
            m_eConnectState = CONNECT_STATE.TRYCONNECT;
            m_bAutoReconnect = bAuto;
            m_strDomain = domain;            
            m_nPort = portNum;
            m_strAddr = address;
            connectHandler = fn;
            
            m_nRetryConnect = 0;
            return Connect();
        }

        /// <summary>
        /// Clearing m_bCmdConnect stops Update from reconnecting; the state is set before the
        /// socket closes so both threads go back to idling.
        /// </summary>
        public void Disconnect()
        {
            m_bCmdConnect = false;
            m_eConnectState = CONNECT_STATE.DISCONNECT;

            if (hSocket == null)
                return;

            System.Threading.Thread.Sleep(10);
            if (hSocket.Connected)
            {
                hSocket.Shutdown(SocketShutdown.Both);
            }
            hSocket.Close();
        }
        
        public void SetSocketConfig()
        {
            if(hSocket == null)
                return;

        }

        /// <summary>
        /// Blocks until exactly nSize bytes sit in recvBuffer from offset 0, reading in pieces: for
        /// nSize 24, a first read of 10 bytes makes the next call ask for 14 bytes at offset 10.
        /// Returns nSize on success and 0 on a timeout or an out-of-range argument. Returns -1 when
        /// the peer closed, on any other socket error, or on the other caught exceptions.
        /// </summary>
        public int Receive(ref byte[] recvBuffer, int nSize)
        {
            try
            {
                SocketError err;

                int nNumReadBytes;

                int nNumBytes = 0;


                while (true)
                {
                    nNumReadBytes = this.hSocket.Receive(recvBuffer, nNumBytes, nSize - nNumBytes, SocketFlags.None, out err);

                    // 타임아웃이면 리턴
                    if (err == SocketError.TimedOut)
                    {
                        return 0;
                    }
                    // 데이터 수신
                    else if (err == SocketError.Success)
                    {
                        // FIN
                        if (nNumReadBytes == 0)
                        {
                            return -1;
                        }
                        // 데이터 수신 완료
                        nNumBytes += nNumReadBytes;
                        if (nNumBytes >= nSize)
                        {
                            return nNumBytes;
                        }
                    }
                    // 받을 데이터가 없거나 버퍼가 부족하면
                    else if (err == SocketError.IOPending || err == SocketError.WouldBlock || err == SocketError.NoBufferSpaceAvailable)
                    {
                        // Nothing to read yet or no buffer space: wait 10 ms and read again at the
                        // same offset.
                        Thread.Sleep(10);
                    }
                    // 에러발생
                    else
                    {
                        return -1;
                    }
                }

            }
            catch (System.Net.Sockets.SocketException e)
            {
                CpDebug.Log(e.ToString());
            }
            catch (ObjectDisposedException ode)
            {
                CpDebug.Log(ode.ToString());

            }
            catch (ArgumentOutOfRangeException aore)
            {
                CpDebug.Log(aore.ToString());

                return 0;
            }
            catch (InvalidCastException ice)
            {
                CpDebug.Log(ice.ToString());

            }

            return -1;
        }
        
        /// <summary>
        /// Reads one packet per pass, a fixed-size header and then a body whose length comes from
        /// the header, and hands it to Update through the receive queue.
        /// </summary>
        private void RecvThread()
        {
            bRecvThreadAlive = true;
            int headerSize = this.m_nHeaderSize;
            byte[] headerBuffer = new byte[headerSize];

            while (bRecvThread)
            {
                try
                {
                    if (this.m_eConnectState != CONNECT_STATE.CONNECT)
                    {
                        Thread.Sleep(10);
                        continue;
                    }

                    int retCheck = Receive(ref headerBuffer, this.m_nHeaderSize);

                    if (retCheck == 0)
                    {
                        continue;
                    }

                    // The peer closed or an error happened; DISCONNECT lets Update reconnect while
                    // a connection is still wanted.
                    if (retCheck < 0)
                    {
                        this.m_eConnectState = CONNECT_STATE.DISCONNECT;                        
                        continue;
                    }

                    PACKET packet = new PACKET();

                    packet.head = (_MSG_HEADER_EX)NetUtil.ByteToObject(headerBuffer, typeof(_MSG_HEADER_EX));

                    // m_wSize counts the header too, so if GetSize() is 30 and m_wSize is 100 the
                    // body is 70 bytes; a size below the header size cannot be framed, so the
                    // connection is dropped.
                    int bodySize = packet.head.H.m_wSize - packet.head.GetSize();

                    if (bodySize < 0)
                    {
                        CpDebug.Log("Invalid packet size : " + packet.head.H.m_wSize);
                        this.m_eConnectState = CONNECT_STATE.DISCONNECT;
                        continue;
                    }

                    packet.byData = new byte[bodySize];

                    // An empty body skips the socket read and counts as success.
                    retCheck = (bodySize > 0) ? Receive(ref packet.byData, bodySize) : 1;
                    if (retCheck == 0)
                    {
                        continue;
                    }


                    if (retCheck < 0)
                    {
                        m_eConnectState = CONNECT_STATE.DISCONNECT;
                        continue;
                    }

                    // Decrypts in place over bodySize bytes before the packet becomes visible to
                    // Update.
                    NetSecurity.Decrypt(this.recvPacketVer, 0, packet.byData, packet.byData, bodySize);    

                    NUtil.AddRecvPacket(packet);
                }

                catch (Exception ex)
                {
                    CpDebug.Log(ex.ToString());
                }
            }

            bRecvThreadAlive = false;
        }
        

        /// <summary>
        /// Serializes obj as the body, encrypts it in place and queues the packet for SendThread,
        /// returning true without waiting for the write.
        /// </summary>
        public bool Send(NETWORK.Protocol.MSGT type, byte msg, object obj)
        {
            PACKET packet = new PACKET();

            packet.head.H.m_byType = (byte)type;
            packet.head.H.m_byMsg = msg;

            int         packetSize = NetUtil.ObjectToByte(ref packet.byData, obj);
            // The header size is added so the receiver can subtract it again to get the body
            // length.
            packet.head.H.m_wSize = (ushort)(packetSize + packet.head.GetSize());            

            NetSecurity.Encrypt(this.sendPacketVer, 0, packet.byData, packet.byData, packetSize);

            NUtil.AddSendPacket(packet);

            return true;
        }

        /// <summary>
        /// While connected, writes queued packets in queue order, header first and body second.
        /// </summary>
        private void SendThread()
        {
            bSendThreadAlive = true;
            int headerSize = this.m_nHeaderSize;
            byte[] headerBuffer = new byte[headerSize];

            PACKET packet;
            bool bResult = false;

            while (bSendThread)
            {
                if (m_eConnectState != CONNECT_STATE.CONNECT)
                {
                    Thread.Sleep(10);
                    continue;
                }
                
                try
                {
                    packet = NUtil.GetSendPacket(out bResult);

                    if(bResult)
                    {
                        NetUtil.ObjectToByte(ref headerBuffer, packet.head);
                        hSocket.Send(headerBuffer, packet.head.GetSize(), SocketFlags.None);
                        // The body length is recomputed from m_wSize, matching what the receiver
                        // derives from the same field.
                        hSocket.Send(packet.byData, packet.head.H.m_wSize - packet.head.GetSize(), SocketFlags.None);                        
                    }
                    else
                    {
                        // Empty queue: a 1 ms pause keeps the loop from spinning.
                        Thread.Sleep(1);
                    }
                }
                catch (SocketException ex)
                {
                    CpDebug.Log(ex.ToString());
                }
            }

            bSendThreadAlive = false;
        }
    }
}
