using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ACT_ACTION_RES_S_TO_C
    {
        public int nResult;
        public byte byActorIdx;
        public ACT_ACTION_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byActorIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ACT_ATTACK_HIT_RES_S_TO_C
    {
        public int nResult;
        public byte byTargetIdx;
        public int nCurHealth;
        public ACT_ATTACK_HIT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byTargetIdx = 0;
            nCurHealth = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ACT_BOSS_TAKEOFF_RES_S_TO_C
    {
        public int nResult;
        public ACT_BOSS_TAKEOFF_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ACT_BUFF_ADD_RES_S_TO_C
    {
        public int nResult;
        public byte byActorIdx;
        public byte byTargetIdx;
        public float fTime;
        public ACT_BUFF_ADD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byActorIdx = 0;
            byTargetIdx = 0;
            fTime = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ACT_BUFF_REMOVE_RES_S_TO_C
    {
        public int nResult;
        public byte byActorIdx;
        public byte byTargetIdx;
        public ACT_BUFF_REMOVE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byActorIdx = 0;
            byTargetIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ACT_FIRE_BULLET_RES_S_TO_C
    {
        public int nResult;
        public byte byActorIdx;
        public ACT_FIRE_BULLET_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byActorIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ACT_MOVE_RES_S_TO_C
    {
        public int nResult;
        public byte byActorIdx;
        public float fPosX;
        public float fPosZ;
        public ACT_MOVE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byActorIdx = 0;
            fPosX = 0;
            fPosZ = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ACT_SKILL_HIT_LIST_RES_S_TO_C
    {
        public int nResult;
        public byte byCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] aTargetIdx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public int[] aCurHealth;
        public ACT_SKILL_HIT_LIST_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byCount = 0;
            aTargetIdx = new byte[ 10 ];
            aCurHealth = new int[ 10 ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ACT_SKILL_HIT_RES_S_TO_C
    {
        public int nResult;
        public byte byTargetIdx;
        public int nCurHealth;
        public ACT_SKILL_HIT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byTargetIdx = 0;
            nCurHealth = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_RECORD_ALL_REWARD_RES_S_TO_C
    {
        public int nResult;
        public int nMoney;
        public BATTLE_RECORD_ALL_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_RECORD_REWARD_RES_S_TO_C
    {
        public int nResult;
        public int nMoney;
        public BATTLE_RECORD_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_REWARD_RES_S_TO_C
    {
        public int nResult;
        public int nMoney;
        public BATTLE_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ROOM_INFO_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szMasterName;
        public BATTLE_ROOM_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szMasterName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ROOM_MSG_RES_S_TO_C
    {
        public int nResult;
        public BATTLE_ROOM_MSG_DATA data;
        public BATTLE_ROOM_MSG_RES_S_TO_C(bool b)
        {
            nResult = 0;
            data = new BATTLE_ROOM_MSG_DATA( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ROOM_UPDATE_RES_S_TO_C
    {
        public int nResult;
        public BATTLE_ROOM_UPDATE_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CREATE_BATTLE_ROOM_RES_S_TO_C
    {
        public int nResult;
        public long nRoomSerial;
        public CREATE_BATTLE_ROOM_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nRoomSerial = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DEFEATGUIDE_RES_S_TO_C
    {
        public int nResult;
        public DEFEATGUIDE_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ENTER_BATTLE_ROOM_RES_S_TO_C
    {
        public int nResult;
        public long nRoomSerial;
        public ENTER_BATTLE_ROOM_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nRoomSerial = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECEIVE_SUMMON_REWARD_RES_S_TO_C
    {
        public int nResult;
        public int nMoney;
        public RECEIVE_SUMMON_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RESET_SUMMON_COOL_DOWN_RES_S_TO_C
    {
        public int nResult;
        public int nGem;
        public RESET_SUMMON_COOL_DOWN_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGem = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RESET_SUMMON_COUNT_RES_S_TO_C
    {
        public int nResult;
        public int nGem;
        public RESET_SUMMON_COUNT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGem = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RESET_SUMMON_LEVEL_RES_S_TO_C
    {
        public int nResult;
        public int nGem;
        public RESET_SUMMON_LEVEL_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGem = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SHOW_SUMMON_REWARD_RES_S_TO_C
    {
        public int nResult;
        public byte byCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Def.HERO_REWARD_MAX)]
        public int[] aGold;
        public SHOW_SUMMON_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byCount = 0;
            aGold = new int[ Def.HERO_REWARD_MAX ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SUMMON_HERO_RES_S_TO_C
    {
        public int nResult;
        public UNIT_DATA_S Unit;
        public SUMMON_HERO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Unit = new UNIT_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_RECORD_REWARD_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byAdditional;
        public long nRoomSerial;
        public BATTLE_RECORD_REWARD_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byAdditional = 0;
            nRoomSerial = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ROOM_INFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public long nRoomSerial;
        public BATTLE_ROOM_INFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nRoomSerial = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ROOM_SIMPLE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public int nValue;
        public BATTLE_ROOM_SIMPLE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nValue = 0;
        }
    }
}
