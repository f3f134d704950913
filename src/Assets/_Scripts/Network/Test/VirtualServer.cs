/*
 * Simulates a server inside the client. Send turns an object into a PACKET and queues it. Each
 * Update takes at most one queued packet and passes its payload to the callback registered for its
 * type and message. VirtualServer holds a single static VirtualNet, which stays null until Init
 * runs.
 */
using System.Collections;
using System.Collections.Generic;
using NETWORK;
using NETWORK.Protocol;
using NETWORK.Util;


public class VirtualNet
{
    /// <summary>
    /// Indexed [type, message]; slots with no registered handler stay null.
    /// </summary>
    public Network.Callback[,] netHandler = null;
    public Queue RecvQueue = new Queue();
	
    public VirtualNet() { netHandler = new Network.Callback[22, 256]; }
    public void Update()
    {
        var p = new PACKET();
        // Only one packet is handled per call, so N queued sends need N updates.
        if (GetRecvPacket(ref p))
        {
            if (p.head.H.m_byType >= 22 || p.head.H.m_byMsg >= 256)
                return;

            Network.Callback c = netHandler[p.head.H.m_byType, p.head.H.m_byMsg];
            if (c != null)
            {
                c(p.byData);
            }
            else
            {
                CpDebug.Log(string.Format("UnRegist Msg [{0},{1}]", p.head.H.m_byType, p.head.H.m_byMsg));
            }
        }

    }
    public bool GetRecvPacket(ref PACKET p)
    {
        if (RecvQueue.Count > 0)
        {
            p = (PACKET)RecvQueue.Dequeue();
            return true;
        }
        return false;
    }
    public void AddRecvPacket(PACKET p) 
    {
        RecvQueue.Enqueue(p);
    }
}

public class VirtualServer 
{
    static VirtualNet m_Net = null;
    // Use this for initialization
    static public void Init()
    {
        m_Net = new VirtualNet();
    }

    // 핸들러 등록.
    static public bool AddHandler(LINE l, MSGT mtype, byte msg, Network.Callback fn)
    {
        if ((byte)l > 4 || (int)mtype >= 22 || msg > 256) 
            return false;
        m_Net.netHandler[(int)mtype, msg] = fn;
        return true;
    }

	static public void Update () 
    {
        Update_Network();
	}

    // 클라이언트 패킷 받았으니.. 송신 
    static public void Update_Network()
    {
        m_Net.Update();
    }

    // 패킷 보내기.
    static public void RecvPacket(PACKET p) 
    {
        m_Net.AddRecvPacket(p);
    }

    // 클라이언트가 패킷 보냄.
    static public bool Send(NETWORK.LINE l, NETWORK.Protocol.MSGT mtype, int msg, object data)
    {
        PACKET p = new PACKET();
        p.head.H.m_byType = (byte)mtype;
        // The cast keeps only the low 8 bits of msg, so 300 becomes 44.
        p.head.H.m_byMsg = (byte)msg;
        int size = NETWORK.Util.NetUtil.ObjectToByte(ref p.byData, data);
        p.head.H.m_wSize = (ushort)(size + p.head.GetSize());
        // The packet goes into the same queue the handlers read from, so it loops back to this
        // process on a later Update.
        m_Net.AddRecvPacket(p);
        return true;
    }

}
