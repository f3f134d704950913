using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct STAGE_DATA_S
    {
        public ushort wIdx;
        public byte byState;
        public byte byLevel;
        public ushort wCurProcCnt;
        public ushort wExp;
        public byte byBossClear;
        public STAGE_DATA_S(bool b)
        {
            wIdx = 0;
            byState = 0;
            byLevel = 0;
            wCurProcCnt = 0;
            wExp = 0;
            byBossClear = 0;
        }
    }
    public struct STAGE_DATA
    {
        public ushort wIdx;
        public byte byState;
        public byte byLevel;
        public ushort wCurProcCnt;
        public ushort wExp;
        public byte byBossClear;
        public STAGE_DATA(bool b)
        {
            wIdx = 0;
            byState = 0;
            byLevel = 0;
            wCurProcCnt = 0;
            wExp = 0;
            byBossClear = 0;
        }
        public STAGE_DATA(STAGE_DATA_S d)
        {
            wIdx = d.wIdx;
            byState = d.byState;
            byLevel = d.byLevel;
            wCurProcCnt = d.wCurProcCnt;
            wExp = d.wExp;
            byBossClear = d.byBossClear;
        }
        public void Init()
        {
            this = new STAGE_DATA( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct QUEST_DATA_S
    {
        public byte byType;
        public byte byStep;
        public byte byState;
        public int nGoalCnt;
        public QUEST_DATA_S(bool b)
        {
            byType = 0;
            byStep = 0;
            byState = 0;
            nGoalCnt = 0;
        }
    }
    public struct QUEST_DATA
    {
        public byte byType;
        public byte byStep;
        public byte byState;
        public int nGoalCnt;
        public QUEST_DATA(bool b)
        {
            byType = 0;
            byStep = 0;
            byState = 0;
            nGoalCnt = 0;
        }
        public QUEST_DATA(QUEST_DATA_S d)
        {
            byType = d.byType;
            byStep = d.byStep;
            byState = d.byState;
            nGoalCnt = d.nGoalCnt;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct FRIEND_DATA_S
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szFriendName;
        public byte byFlag;
        public UNIT_DATA_S leaderUnitData;
        public long tExplore;
        public FRIEND_DATA_S(bool b)
        {
            szFriendName = string.Empty;
            byFlag = 0;
            leaderUnitData = new UNIT_DATA_S( true );
            tExplore = 0;
        }
    }
    public struct FRIEND_DATA
    {
        public enum FRIEND_FLAG
        {
            NORMAL,
            REQUEST_WAIT,
            ACCEPT_WAIT,
        }
        public string szFriendName;
        public byte byFlag;
        public long tExplore;
        public FRIEND_DATA(bool b)
        {
            szFriendName = string.Empty;
            byFlag = 0;
            tExplore = 0;
        }
        public FRIEND_DATA(FRIEND_DATA_S d)
        {
            szFriendName = d.szFriendName;
            byFlag = d.byFlag;
            tExplore = d.tExplore;
        }
        public void Init()
        {
            this = new FRIEND_DATA( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GIFT_DATA_S
    {
        public long nSerial;
        public byte byGiftType;
        public int nRewardType;
        public ushort wIndex;
        public int nCount;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szSender;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szTitle;
        public long tDate;
        public long tTimeLift;
        public GIFT_DATA_S(bool b)
        {
            nSerial = 0;
            byGiftType = 0;
            nRewardType = 0;
            wIndex = 0;
            nCount = 0;
            szName = string.Empty;
            szSender = string.Empty;
            szTitle = string.Empty;
            tDate = 0;
            tTimeLift = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct NOTE_DATA_S
    {
        public byte byNoteType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string strSender;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string strMessage;
        public long time;
        public NOTE_DATA_S(bool b)
        {
            byNoteType = 0;
            strSender = string.Empty;
            strMessage = string.Empty;
            time = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GOOGLEPLAY_DATA_S
    {
        public byte byType;
        public byte bySendState;
        public int nTotalCount;
        public GOOGLEPLAY_DATA_S(bool b)
        {
            byType = 0;
            bySendState = 0;
            nTotalCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GOOGLEPLAY_QUEST_DATA_S
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szQuestPID;
        public GOOGLEPLAY_QUEST_DATA_S(bool b)
        {
            szQuestPID = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ROOM_DATA_S
    {
        public long RoomSerial;
        public ushort wStageIdx;
        public BATTLE_ROOM_DATA_S(bool b)
        {
            RoomSerial = 0;
            wStageIdx = 0;
        }
    }
    public class BATTLE_ROOM_DATA
    {
        public long RoomSerial;
        public ushort wStageIdx;
        public BATTLE_ROOM_DATA(bool b)
        {
            RoomSerial = 0;
            wStageIdx = 0;
        }
        public BATTLE_ROOM_DATA(BATTLE_ROOM_DATA_S d)
        {
            RoomSerial = d.RoomSerial;
            wStageIdx = d.wStageIdx;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ROOM_USER_DATA_S
    {
        public long nRoomSerial;
        public BATTLE_ROOM_USER_DATA_S(bool b)
        {
            nRoomSerial = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ROOM_MSG_DATA
    {
        public byte byType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szName;
        public ushort wUnitIdx;
        public int nDmg;
        public BATTLE_ROOM_MSG_DATA(bool b)
        {
            byType = 0;
            szName = string.Empty;
            wUnitIdx = 0;
            nDmg = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REFRESH_STORE_TIME_DATA
    {
        public long tTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public int[] aStoreIdx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] abyBuy;
        public REFRESH_STORE_TIME_DATA(bool b)
        {
            tTime = 0;
            aStoreIdx = new int[ 6 ];
            abyBuy = new byte[ 6 ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REFRESH_STORE_INFO_S
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public REFRESH_STORE_TIME_DATA[] refreshInfo;
        public REFRESH_STORE_INFO_S(bool b)
        {
            refreshInfo = new REFRESH_STORE_TIME_DATA[ 5 ];
            for ( int i = 0; i < refreshInfo.Length; ++i ) { refreshInfo[ i ] = new REFRESH_STORE_TIME_DATA( true ); }
        }
    }
    public struct REFRESH_STORE_INFO
    {
        public REFRESH_STORE_TIME_DATA[] refreshInfo;
        public REFRESH_STORE_INFO(bool b)
        {
            refreshInfo = new REFRESH_STORE_TIME_DATA[ 5 ];
            for ( int i = 0; i < refreshInfo.Length; ++i ) { refreshInfo[ i ] = new REFRESH_STORE_TIME_DATA( true ); }
        }
        public REFRESH_STORE_INFO(REFRESH_STORE_INFO_S d)
        {
            refreshInfo = new REFRESH_STORE_TIME_DATA[ 5 ];
            for ( int i = 0; i < refreshInfo.Length; ++i ) { refreshInfo[ i ] = d.refreshInfo[ i ]; }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct WANTED_DATA_S
    {
        public ushort wStageIdx;
        public WANTED_DATA_S(bool b)
        {
            wStageIdx = 0;
        }
    }
    public struct WANTED_DATA
    {
        public ushort wStageIdx;
        public WANTED_DATA(bool b)
        {
            wStageIdx = 0;
        }
        public WANTED_DATA(WANTED_DATA_S d)
        {
            wStageIdx = d.wStageIdx;
        }
    }
}
