using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MAINTENANCE_NOTICE_S_TO_C
    {
        public int nMin;
        public MAINTENANCE_NOTICE_S_TO_C(bool b)
        {
            nMin = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MESSAGE_NOTICE_S_TO_C
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szMessage;
        public MESSAGE_NOTICE_S_TO_C(bool b)
        {
            szMessage = string.Empty;
        }
    }
}
