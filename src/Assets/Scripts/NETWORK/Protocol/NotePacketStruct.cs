using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DELETE_NOTE_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string strSender;
        public long time;
        public DELETE_NOTE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            strSender = string.Empty;
            time = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct INSERT_NOTE_RES_S_TO_C
    {
        public int nResult;
        public NOTE_DATA_S Note;
        public INSERT_NOTE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Note = new NOTE_DATA_S( true );
        }
    }
}
