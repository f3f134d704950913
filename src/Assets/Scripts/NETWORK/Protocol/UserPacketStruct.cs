using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_CARDSLOT_RES_S_TO_C
    {
        public int nResult;
        public int nGem;
        public ushort wCount;
        public ADD_CARDSLOT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGem = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_CARD_RES_S_TO_C
    {
        public int nResult;
        public CARD_DATA_S Card;
        public ADD_CARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Card = new CARD_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_ESSENCE_RES_S_TO_C
    {
        public int nResult;
        public ITEM_DATA_S Essence;
        public ADD_ESSENCE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Essence = new ITEM_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_ITEMSLOT_RES_S_TO_C
    {
        public int nResult;
        public int nGem;
        public ushort wCount;
        public ADD_ITEMSLOT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGem = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_ITEM_CARDSLOT_RES_S_TO_C
    {
        public int nResult;
        public int nGem;
        public ITEM_DATA_S Item;
        public ADD_ITEM_CARDSLOT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGem = 0;
            Item = new ITEM_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_ITEM_RES_S_TO_C
    {
        public int nResult;
        public ITEM_DATA_S Item;
        public ADD_ITEM_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Item = new ITEM_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_MEDAL_RES_S_TO_C
    {
        public int nResult;
        public ITEM_DATA_S Medal;
        public ADD_MEDAL_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Medal = new ITEM_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_PETSLOT_RES_S_TO_C
    {
        public int nResult;
        public int nGem;
        public ushort wCount;
        public ADD_PETSLOT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGem = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_PIECE_RES_S_TO_C
    {
        public int nResult;
        public ITEM_DATA_S Piece;
        public ADD_PIECE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Piece = new ITEM_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_SOUL_STONE_RES_S_TO_C
    {
        public int nResult;
        public ITEM_DATA_S SoulStone;
        public ADD_SOUL_STONE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            SoulStone = new ITEM_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_SOUL_STONE_SLOT_RES_S_TO_C
    {
        public int nResult;
        public int nGem;
        public ushort wCount;
        public ADD_SOUL_STONE_SLOT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGem = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_STAGE_RES_S_TO_C
    {
        public int nResult;
        public STAGE_DATA_S Stage;
        public byte byType;
        public ADD_STAGE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Stage = new STAGE_DATA_S( true );
            byType = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_UNITSLOT_RES_S_TO_C
    {
        public int nResult;
        public int nGem;
        public ushort wCount;
        public ADD_UNITSLOT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGem = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_UNIT_RES_S_TO_C
    {
        public int nResult;
        public UNIT_DATA_S Unit;
        public byte byType;
        public ADD_UNIT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Unit = new UNIT_DATA_S( true );
            byType = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct AP_UPDATE_RES_S_TO_C
    {
        public int nResult;
        public int nAp;
        public AP_UPDATE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nAp = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct AREA_GIFT_RES_S_TO_C
    {
        public int nResult;
        public int nMoney;
        public int nGem;
        public AREA_GIFT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nMoney = 0;
            nGem = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_RANK_INFO_RES_S_TO_C
    {
        public int nResult;
        public ARENA_RANK_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ROOM_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public BATTLE_ROOM_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ROOM_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public BATTLE_ROOM_DATA_S[] aBattleRecord;
        public byte byEnd;
        public byte byType;
        public ushort wCount;
        public BATTLE_ROOM_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aBattleRecord = new BATTLE_ROOM_DATA_S[ 50 ];
            for ( int i = 0; i < aBattleRecord.Length; ++i ) { aBattleRecord[ i ] = new BATTLE_ROOM_DATA_S( true ); }
            byEnd = 0;
            byType = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ROOM_TICKET_INFO_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public BATTLE_ROOM_USER_DATA_S[] aBattleRecord;
        public ushort wCount;
        public BATTLE_ROOM_TICKET_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aBattleRecord = new BATTLE_ROOM_USER_DATA_S[ 50 ];
            for ( int i = 0; i < aBattleRecord.Length; ++i ) { aBattleRecord[ i ] = new BATTLE_ROOM_USER_DATA_S( true ); }
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BUY_GP_RES_S_TO_C
    {
        public int nResult;
        public int nGp;
        public int nGem;
        public BUY_GP_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGp = 0;
            nGem = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BUY_UNIT_CAN_RES_S_TO_C
    {
        public int nResult;
        public BUY_UNIT_CAN_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BUY_UNIT_RES_S_TO_C
    {
        public int nResult;
        public int nGem;
        public UNIT_DATA_S Unit;
        public BUY_UNIT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGem = 0;
            Unit = new UNIT_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CARDINVEN_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byStep;
        public CARDINVEN_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byStep = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CARDINVEN_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public CARD_DATA_S[] aCard;
        public byte byEnd;
        public byte byStep;
        public ushort wCount;
        public CARDINVEN_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aCard = new CARD_DATA_S[ 50 ];
            for ( int i = 0; i < aCard.Length; ++i ) { aCard[ i ] = new CARD_DATA_S( true ); }
            byEnd = 0;
            byStep = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CARD_MIX_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public long[] aMatCard;
        public CARD_DATA_S Card;
        public int nMoney;
        public CARD_MIX_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aMatCard = new long[ 4 ];
            Card = new CARD_DATA_S( true );
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CLOSE_SOCKET_NOTICE_S_TO_C
    {
        public int nResult;
        public CLOSE_SOCKET_NOTICE_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CONNECTREWARD_TAKE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public CONNECTREWARD_TAKE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CONNECTREWARD_TAKE_RES_S_TO_C
    {
        public int nResult;
        public int nCoinnectRewardCnt;
        public int nRewardCnt;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string szRewardCode;
        public long tLastConnectRewardTime;
        public CONNECTREWARD_TAKE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nCoinnectRewardCnt = 0;
            nRewardCnt = 0;
            szRewardCode = string.Empty;
            tLastConnectRewardTime = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DISMANTLE_ITEM_RES_S_TO_C
    {
        public int nResult;
        public long nItemSerial;
        public ushort wCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public ITEM_DATA_S[] aItem;
        public int nMoney;
        public DISMANTLE_ITEM_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nItemSerial = 0;
            wCount = 0;
            aItem = new ITEM_DATA_S[ 10 ];
            for ( int i = 0; i < aItem.Length; ++i ) { aItem[ i ] = new ITEM_DATA_S( true ); }
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct EQUIP_CARD_RES_S_TO_C
    {
        public int nResult;
        public ITEM_DATA_S Item;
        public EQUIP_CARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Item = new ITEM_DATA_S( true );
        }
    }
    // 파티 편성 저장: 파티 종류(eParty)와 프리셋(eArea)의 유닛 시리얼, 리더 시리얼
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct EDIT_PARTY_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byParty;
        public byte byPartyIdx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aUnitSerial;
        public long nLeaderSerial;
        public EDIT_PARTY_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byParty = 0;
            byPartyIdx = 0;
            aUnitSerial = new long[(int)eSlot.UnitCnt];
            nLeaderSerial = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct EDIT_PARTY_RES_S_TO_C
    {
        public int nResult;
        public EDIT_PARTY_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ESSENCEINVEN_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ESSENCEINVEN_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ESSENCEINVEN_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public ITEM_DATA_S[] aEssence;
        public ushort wCnt;
        public ESSENCEINVEN_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aEssence = new ITEM_DATA_S[ 50 ];
            for ( int i = 0; i < aEssence.Length; ++i ) { aEssence[ i ] = new ITEM_DATA_S( true ); }
            wCnt = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct EVOLUTION_UNIT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public long EvoUnit;
        public byte MatType;
        public long MatUnit;
        public byte byIdx;
        public byte byType;
        public EVOLUTION_UNIT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            EvoUnit = 0;
            MatType = 0;
            MatUnit = 0;
            byIdx = 0;
            byType = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct EVOLUTION_UNIT_RES_S_TO_C
    {
        public int nResult;
        public UNIT_DATA_S EvoUnit;
        public long MatUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public ITEM_COUNT_DATA[] aMatItem;
        public byte byType;
        public int nMoney;
        public EVOLUTION_UNIT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            EvoUnit = new UNIT_DATA_S( true );
            MatUnit = 0;
            aMatItem = new ITEM_COUNT_DATA[ 5 ];
            for ( int i = 0; i < aMatItem.Length; ++i ) { aMatItem[ i ] = new ITEM_COUNT_DATA( true ); }
            byType = 0;
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct EXCHANGE_ESSENCE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ITEM_COUNT_DATA ChangeEssence;
        public ushort wChangeIdx;
        public ushort wChangedEssenceCount;
        public ushort wChangedEssenceIdx;
        public EXCHANGE_ESSENCE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            ChangeEssence = new ITEM_COUNT_DATA( true );
            wChangeIdx = 0;
            wChangedEssenceCount = 0;
            wChangedEssenceIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct EXCHANGE_ESSENCE_RES_S_TO_C
    {
        public int nResult;
        public ITEM_DATA_S ChangeEssence;          // the essence given, as it is now
        public ITEM_DATA_S ChangedEssence;         // the essence received, as it is now
        public EXCHANGE_ESSENCE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            ChangeEssence = new ITEM_DATA_S( true );
            ChangedEssence = new ITEM_DATA_S( true );
        }
    }
    // 유닛 추출: 고른 유닛(최대 10)의 시리얼
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct EXTRACT_UNIT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public long[] aSerial;
        public EXTRACT_UNIT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byCnt = 0;
            aSerial = new long[ 10 ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct EXTRACT_UNIT_RES_S_TO_C
    {
        public int nResult;
        public ushort wCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public ITEM_DATA_S[] aEssence;
        public EXTRACT_UNIT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            wCount = 0;
            aEssence = new ITEM_DATA_S[ 10 ];
            for ( int i = 0; i < aEssence.Length; ++i ) { aEssence[ i ] = new ITEM_DATA_S( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct FIND_EXPLORER_RES_S_TO_C
    {
        public int nResult;
        public ushort wCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public FRIEND_DATA_S[] aFriendData;
        public FIND_EXPLORER_RES_S_TO_C(bool b)
        {
            nResult = 0;
            wCnt = 0;
            aFriendData = new FRIEND_DATA_S[ 50 ];
            for ( int i = 0; i < aFriendData.Length; ++i ) { aFriendData[ i ] = new FRIEND_DATA_S( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct FIND_FRIEND_RES_S_TO_C
    {
        public int nResult;
        public FRIEND_DATA_S FriendData;
        public FIND_FRIEND_RES_S_TO_C(bool b)
        {
            nResult = 0;
            FriendData = new FRIEND_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct FRIENDINFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public FRIENDINFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct FRIENDINFO_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public FRIEND_DATA_S[] aFriendData;
        public byte byEnd;
        public ushort wCnt;
        public FRIENDINFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aFriendData = new FRIEND_DATA_S[ 50 ];
            for ( int i = 0; i < aFriendData.Length; ++i ) { aFriendData[ i ] = new FRIEND_DATA_S( true ); }
            byEnd = 0;
            wCnt = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GIFTINFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public GIFTINFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GIFTINFO_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public GIFT_DATA_S[] aGift;
        public byte byEnd;
        public ushort wCount;
        public GIFTINFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aGift = new GIFT_DATA_S[ 50 ];
            for ( int i = 0; i < aGift.Length; ++i ) { aGift[ i ] = new GIFT_DATA_S( true ); }
            byEnd = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GOLDTREE_TAKE_RES_S_TO_C
    {
        public int nResult;
        public int nMoney;
        public long tLastGoldTree;
        public GOLDTREE_TAKE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nMoney = 0;
            tLastGoldTree = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GOOGLEPLAY_DATA_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eGooglePlayType.CNT)]
        public GOOGLEPLAY_DATA_S[] aGoogleData;
        public GOOGLEPLAY_DATA_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aGoogleData = new GOOGLEPLAY_DATA_S[ (int)eGooglePlayType.CNT ];
            for ( int i = 0; i < aGoogleData.Length; ++i ) { aGoogleData[ i ] = new GOOGLEPLAY_DATA_S( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GOOGLEPLAY_QUEST_DATA_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public GOOGLEPLAY_QUEST_DATA_S[] aGoogleQuestData;
        public GOOGLEPLAY_QUEST_DATA_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aGoogleQuestData = new GOOGLEPLAY_QUEST_DATA_S[ 2 ];
            for ( int i = 0; i < aGoogleQuestData.Length; ++i ) { aGoogleQuestData[ i ] = new GOOGLEPLAY_QUEST_DATA_S( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GP_UPDATE_RES_S_TO_C
    {
        public int nResult;
        public int nGp;
        public GP_UPDATE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGp = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ITEMINVEN_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byStep;
        public ITEMINVEN_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byStep = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ITEMINVEN_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public ITEM_DATA_S[] aItem;
        public byte byEnd;
        public byte byStep;
        public ushort wCount;
        public ITEMINVEN_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aItem = new ITEM_DATA_S[ 50 ];
            for ( int i = 0; i < aItem.Length; ++i ) { aItem[ i ] = new ITEM_DATA_S( true ); }
            byEnd = 0;
            byStep = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ITEM_DISMANTLE_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Def.ITEM_DISMANTLE_SIZE)]
        public long[] aItemSerial;
        public ITEM_DISMANTLE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aItemSerial = new long[ Def.ITEM_DISMANTLE_SIZE ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ITEM_MAKE_RES_S_TO_C
    {
        public int nResult;
        public ITEM_DATA_S Item;
        public int nMoney;
        public ITEM_MAKE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Item = new ITEM_DATA_S( true );
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ITEM_RESET_OPTION_RES_S_TO_C
    {
        public int nResult;
        public ITEM_DATA_S ItemData;
        public int nMoney;
        public ITEM_RESET_OPTION_RES_S_TO_C(bool b)
        {
            nResult = 0;
            ItemData = new ITEM_DATA_S( true );
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ITEM_UPGRADE_RES_S_TO_C
    {
        public int nResult;
        public ITEM_DATA_S Item;
        public int nMoney;
        public ITEM_UPGRADE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Item = new ITEM_DATA_S( true );
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ITEM_USE_RANDOMBOX_RES_S_TO_C
    {
        public int nResult;
        public ushort wCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public ITEM_DATA_S[] aItem;
        public ITEM_DATA_S UseItem;
        public ITEM_USE_RANDOMBOX_RES_S_TO_C(bool b)
        {
            nResult = 0;
            wCount = 0;
            aItem = new ITEM_DATA_S[ 10 ];
            for ( int i = 0; i < aItem.Length; ++i ) { aItem[ i ] = new ITEM_DATA_S( true ); }
            UseItem = new ITEM_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ITEM_USE_VIPEXP_RES_S_TO_C
    {
        public int nResult;
        public float fVipExp;
        public ITEM_DATA_S UseItem;
        public ITEM_USE_VIPEXP_RES_S_TO_C(bool b)
        {
            nResult = 0;
            fVipExp = 0;
            UseItem = new ITEM_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct LABYRINTH_DUNGEON_DATA_S_TO_C
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public int[] nDungeonClearData;
        public LABYRINTH_DUNGEON_DATA_S_TO_C(bool b)
        {
            nDungeonClearData = new int[ 5 ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct LEADER_UNIT_UPDATE_RES_S_TO_C
    {
        public int nResult;
        public long nLeaderUnitSerial;
        public LEADER_UNIT_UPDATE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nLeaderUnitSerial = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct LOGOUT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public LOGOUT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MAKE_PIECE_RES_S_TO_C
    {
        public int nResult;
        public ITEM_DATA_S Piece;
        public ITEM_DATA_S Item;
        public MAKE_PIECE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Piece = new ITEM_DATA_S( true );
            Item = new ITEM_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MEDALINVEN_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public MEDALINVEN_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MEDALINVEN_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public ITEM_DATA_S[] aMedal;
        public ushort wCnt;
        public MEDALINVEN_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aMedal = new ITEM_DATA_S[ 50 ];
            for ( int i = 0; i < aMedal.Length; ++i ) { aMedal[ i ] = new ITEM_DATA_S( true ); }
            wCnt = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MEDAL_UPGRADE_RES_S_TO_C
    {
        public int nResult;
        public ITEM_DATA_S Medal;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eIUSlot.CNT - 1)]
        public long[] aMatSerial;
        public int nMoney;
        public MEDAL_UPGRADE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Medal = new ITEM_DATA_S( true );
            aMatSerial = new long[ (int)eIUSlot.CNT - 1 ];
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MILEAGE_GIFT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public MILEAGE_GIFT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MILEAGE_GIFT_RES_S_TO_C
    {
        public int nResult;
        public MILEAGE_GIFT_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct NOTEINFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public NOTEINFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct NOTEINFO_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public NOTE_DATA_S[] aNote;
        public byte byEnd;
        public ushort wCount;
        public NOTEINFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aNote = new NOTE_DATA_S[ 50 ];
            for ( int i = 0; i < aNote.Length; ++i ) { aNote[ i ] = new NOTE_DATA_S( true ); }
            byEnd = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct OPTIONINFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public OPTIONINFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct OPTIONINFO_RES_S_TO_C
    {
        public int nResult;
        public OPTION_INFO_S option;
        public OPTIONINFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            option = new OPTION_INFO_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct PARTYINFO_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eArea.CNT)]
        public long[] aLeader_0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eArea.CNT)]
        public long[] aLeader_1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eArea.CNT)]
        public long[] aLeader_2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eArea.CNT)]
        public long[] aLeader_3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eArea.CNT)]
        public long[] aLeader_4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_0_0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_0_1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_0_2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_0_3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_0_4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_1_0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_1_1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_1_2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_1_3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_1_4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_2_0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_2_1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_2_2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_2_3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_2_4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_3_0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_3_1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_3_2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_3_3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_3_4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_4_0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_4_1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_4_2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_4_3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public long[] aParty_4_4;
        public byte byCurPartyIdx_0;
        public PARTYINFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aLeader_0 = new long[ (int)eArea.CNT ];
            aLeader_1 = new long[ (int)eArea.CNT ];
            aLeader_2 = new long[ (int)eArea.CNT ];
            aLeader_3 = new long[ (int)eArea.CNT ];
            aLeader_4 = new long[ (int)eArea.CNT ];
            aParty_0_0 = new long[ (int)eSlot.UnitCnt ];
            aParty_0_1 = new long[ (int)eSlot.UnitCnt ];
            aParty_0_2 = new long[ (int)eSlot.UnitCnt ];
            aParty_0_3 = new long[ (int)eSlot.UnitCnt ];
            aParty_0_4 = new long[ (int)eSlot.UnitCnt ];
            aParty_1_0 = new long[ (int)eSlot.UnitCnt ];
            aParty_1_1 = new long[ (int)eSlot.UnitCnt ];
            aParty_1_2 = new long[ (int)eSlot.UnitCnt ];
            aParty_1_3 = new long[ (int)eSlot.UnitCnt ];
            aParty_1_4 = new long[ (int)eSlot.UnitCnt ];
            aParty_2_0 = new long[ (int)eSlot.UnitCnt ];
            aParty_2_1 = new long[ (int)eSlot.UnitCnt ];
            aParty_2_2 = new long[ (int)eSlot.UnitCnt ];
            aParty_2_3 = new long[ (int)eSlot.UnitCnt ];
            aParty_2_4 = new long[ (int)eSlot.UnitCnt ];
            aParty_3_0 = new long[ (int)eSlot.UnitCnt ];
            aParty_3_1 = new long[ (int)eSlot.UnitCnt ];
            aParty_3_2 = new long[ (int)eSlot.UnitCnt ];
            aParty_3_3 = new long[ (int)eSlot.UnitCnt ];
            aParty_3_4 = new long[ (int)eSlot.UnitCnt ];
            aParty_4_0 = new long[ (int)eSlot.UnitCnt ];
            aParty_4_1 = new long[ (int)eSlot.UnitCnt ];
            aParty_4_2 = new long[ (int)eSlot.UnitCnt ];
            aParty_4_3 = new long[ (int)eSlot.UnitCnt ];
            aParty_4_4 = new long[ (int)eSlot.UnitCnt ];
            byCurPartyIdx_0 = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct PERIODGOODSINFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public PERIODGOODSINFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct PERIODGOODSINFO_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eEventCode.CNT)]
        public long[] aPeriodTime;
        public PERIODGOODSINFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aPeriodTime = new long[ (int)eEventCode.CNT ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct PETINVEN_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byStep;
        public PETINVEN_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byStep = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct PETINVEN_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public UNIT_DATA_S[] aUnit;
        public byte byEnd;
        public byte byStep;
        public ushort wCount;
        public PETINVEN_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aUnit = new UNIT_DATA_S[ 50 ];
            for ( int i = 0; i < aUnit.Length; ++i ) { aUnit[ i ] = new UNIT_DATA_S( true ); }
            byEnd = 0;
            byStep = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct PIECEINVEN_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byStep;
        public PIECEINVEN_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byStep = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct PIECEINVEN_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public ITEM_DATA_S[] aPiece;
        public byte byEnd;
        public byte byStep;
        public ushort wCount;
        public PIECEINVEN_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aPiece = new ITEM_DATA_S[ 50 ];
            for ( int i = 0; i < aPiece.Length; ++i ) { aPiece[ i ] = new ITEM_DATA_S( true ); }
            byEnd = 0;
            byStep = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct QUESTINFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public QUESTINFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct QUESTINFO_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)Defines.MAX_QUEST)]
        public QUEST_DATA_S[] aQuest;
        public QUESTINFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aQuest = new QUEST_DATA_S[ (int)Defines.MAX_QUEST ];
            for ( int i = 0; i < aQuest.Length; ++i ) { aQuest[ i ] = new QUEST_DATA_S( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECONNECT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public RECONNECT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REFRESH_STORE_INFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public REFRESH_STORE_INFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REFRESH_STORE_INFO_RES_S_TO_C
    {
        public int nResult;
        public REFRESH_STORE_INFO_S refreshStore;
        public REFRESH_STORE_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            refreshStore = new REFRESH_STORE_INFO_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SELL_CARD_RES_S_TO_C
    {
        public int nResult;
        public long nCardSerial;
        public int nMoney;
        public SELL_CARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nCardSerial = 0;
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SELL_ITEM_RES_S_TO_C
    {
        public int nResult;
        public long nItemSerial;
        public int nCount;
        public int nMoney;
        public SELL_ITEM_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nItemSerial = 0;
            nCount = 0;
            nMoney = 0;
        }
    }
    // 유닛 판매: 고른 유닛(최대 10)의 시리얼
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SELL_UNIT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public long[] aSerial;
        public SELL_UNIT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byCnt = 0;
            aSerial = new long[ 10 ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SELL_UNIT_RES_S_TO_C
    {
        public int nResult;
        public int nMoney;
        public SELL_UNIT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SERVER_TIME_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public SERVER_TIME_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SERVER_TIME_RES_S_TO_C
    {
        public int nResult;
        public byte byEvent;
        public long tCurServerTime;
        public SERVER_TIME_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byEvent = 0;
            tCurServerTime = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SOULSCROLL_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public SOULSCROLL_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SOULSCROLL_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSoulScroll.CNT)]
        public SOUL_SCROLL_DATA_S[] aSoulScroll;
        public SOULSCROLL_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aSoulScroll = new SOUL_SCROLL_DATA_S[ (int)eSoulScroll.CNT ];
            for ( int i = 0; i < aSoulScroll.Length; ++i ) { aSoulScroll[ i ] = new SOUL_SCROLL_DATA_S( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SOULSTONEINVEN_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byStep;
        public SOULSTONEINVEN_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byStep = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SOULSTONEINVEN_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public ITEM_DATA_S[] aSoulStone;
        public byte byEnd;
        public byte byStep;
        public ushort wCount;
        public SOULSTONEINVEN_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aSoulStone = new ITEM_DATA_S[ 50 ];
            for ( int i = 0; i < aSoulStone.Length; ++i ) { aSoulStone[ i ] = new ITEM_DATA_S( true ); }
            byEnd = 0;
            byStep = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SOUL_STONE_MIX_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Def.SOUL_STONE_MIX_MATERIAL_CNT)]
        public long[] aMaterialSerial;
        public ITEM_DATA_S SoulStone;
        public SOUL_STONE_MIX_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aMaterialSerial = new long[ Def.SOUL_STONE_MIX_MATERIAL_CNT ];
            SoulStone = new ITEM_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SPEEDHACK_CHECK_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public long nClientTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string szMsg;
        public SPEEDHACK_CHECK_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nClientTime = 0;
            szMsg = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SP_UPDATE_RES_S_TO_C
    {
        public int nResult;
        public int nSp;
        public SP_UPDATE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nSp = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct STAGEINFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public STAGEINFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct STAGEINFO_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public STAGE_DATA_S[] aStage;
        public byte byPingpong;
        public ushort wCount;
        public STAGEINFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aStage = new STAGE_DATA_S[ 50 ];
            for ( int i = 0; i < aStage.Length; ++i ) { aStage[ i ] = new STAGE_DATA_S( true ); }
            byPingpong = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SUCCESSION_UNIT_RES_S_TO_C
    {
        public int nResult;
        public UNIT_DATA_S BaseUnit;
        public long MatUnit;
        public int nMoney;
        public SUCCESSION_UNIT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            BaseUnit = new UNIT_DATA_S( true );
            MatUnit = 0;
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct TRANSCENDENCE_UNIT_RES_S_TO_C
    {
        public int nResult;
        public UNIT_DATA_S BaseUnit;
        public long MatUnit;
        public int nMoney;
        public TRANSCENDENCE_UNIT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            BaseUnit = new UNIT_DATA_S( true );
            MatUnit = 0;
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct TUTORIAL_IGNORE_QUATER_RES_S_TO_C
    {
        public int nResult;
        public byte byType;
        public ulong lTutorial;
        public TUTORIAL_IGNORE_QUATER_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byType = 0;
            lTutorial = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct TUTORIAL_RES_S_TO_C
    {
        public int nResult;
        public byte byType;
        public ulong lTutorial;
        public TUTORIAL_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byType = 0;
            lTutorial = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct UNEQUIP_CARD_RES_S_TO_C
    {
        public int nResult;
        public ITEM_DATA_S Item;
        public UNEQUIP_CARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Item = new ITEM_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct UNITINVEN_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byStep;
        public UNITINVEN_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byStep = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct UNITINVEN_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public UNIT_DATA_S[] aUnit;
        public byte byEnd;
        public byte byStep;
        public ushort wCount;
        public UNITINVEN_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aUnit = new UNIT_DATA_S[ 50 ];
            for ( int i = 0; i < aUnit.Length; ++i ) { aUnit[ i ] = new UNIT_DATA_S( true ); }
            byEnd = 0;
            byStep = 0;
            wCount = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct UNIT_ENCHANT_RES_S_TO_C
    {
        public int nResult;
        public UNIT_DATA_S BaseUnit;
        public int nMoney;
        public UNIT_ENCHANT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            BaseUnit = new UNIT_DATA_S( true );
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct UNIT_SKILL_LV_UP_RES_S_TO_C
    {
        public int nResult;
        public UNIT_DATA_S Unit;
        public int nMoney;
        public UNIT_SKILL_LV_UP_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Unit = new UNIT_DATA_S( true );
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct UPDATE_COMMENT_RES_S_TO_C
    {
        public int nResult;
        public UPDATE_COMMENT_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct UPDATE_REGISTRATIONID_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szRegistrationId;
        public UPDATE_REGISTRATIONID_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szRegistrationId = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct UPGRADE_UNIT_RES_S_TO_C
    {
        public int nResult;
        public UNIT_DATA_S BaseUnit;
        public long MatUnit;
        public int nMoney;
        public UPGRADE_UNIT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            BaseUnit = new UNIT_DATA_S( true );
            MatUnit = 0;
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USERINFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byMarket;
        public USERINFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byMarket = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USERINFO_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string chNationCode;
        public long tCurSeverTime;
        public USER_DATA_S u;
        public USERINFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            chNationCode = string.Empty;
            tCurSeverTime = 0;
            u = new USER_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USER_ACCOUNT_CHANGE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byUserType;
        public USER_ACCOUNT_CHANGE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byUserType = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USER_DATA_UPDATE_RES_S_TO_C
    {
        public int nResult;
        public byte byFirstDefeat;
        public int nAp;
        public int nGem;
        public int nGp;
        public int nGuildCoin;
        public int nHCoin;
        public int nMoney;
        public int nSp;
        public USER_DATA_UPDATE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byFirstDefeat = 0;
            nAp = 0;
            nGem = 0;
            nGp = 0;
            nGuildCoin = 0;
            nHCoin = 0;
            nMoney = 0;
            nSp = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USER_EVENTALRAM_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byBoss;
        public byte byEvent;
        public byte byGift;
        public byte byJenia;
        public byte byNote;
        public byte byRaid;
        public byte byWanted;
        public USER_EVENTALRAM_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byBoss = 0;
            byEvent = 0;
            byGift = 0;
            byJenia = 0;
            byNote = 0;
            byRaid = 0;
            byWanted = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USER_EVENTALRAM_RES_S_TO_C
    {
        public int nResult;
        public byte byBoss;
        public byte byEvent;
        public byte byGift;
        public byte byJenia;
        public byte byNote;
        public byte byRaid;
        public byte byWanted;
        public USER_EVENTALRAM_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byBoss = 0;
            byEvent = 0;
            byGift = 0;
            byJenia = 0;
            byNote = 0;
            byRaid = 0;
            byWanted = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USER_HERO_SUMMON_UPDATE_RES_S_TO_C
    {
        public int nResult;
        public long tCurServerTime;
        public long tHeroStoneCoolTime;
        public ushort wHeroStoneExp;
        public ushort wHeroStoneLevel;
        public ushort wHeroStoneRemainingvalue;
        public USER_HERO_SUMMON_UPDATE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            tCurServerTime = 0;
            tHeroStoneCoolTime = 0;
            wHeroStoneExp = 0;
            wHeroStoneLevel = 0;
            wHeroStoneRemainingvalue = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USER_QUADRUPLE_RES_S_TO_C
    {
        public int nResult;
        public byte byCostType;
        public int nCostValue;
        public long time;
        public USER_QUADRUPLE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byCostType = 0;
            nCostValue = 0;
            time = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USER_UPDATE_CLASS_UP_S_TO_C
    {
        public byte byArenaClass;
        public int nResult;
        public USER_UPDATE_CLASS_UP_S_TO_C(bool b)
        {
            byArenaClass = 0;
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USE_AP_POTION_RES_S_TO_C
    {
        public int nResult;
        public long UseItem;
        public int nAp;
        public USE_AP_POTION_RES_S_TO_C(bool b)
        {
            nResult = 0;
            UseItem = 0;
            nAp = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USE_SP_POTION_RES_S_TO_C
    {
        public int nResult;
        public long UseItem;
        public int nSp;
        public USE_SP_POTION_RES_S_TO_C(bool b)
        {
            nResult = 0;
            UseItem = 0;
            nSp = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct VIP_REWARD_RES_S_TO_C
    {
        public int nResult;
        public VIP_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct VIP_UPDATE_RES_S_TO_C
    {
        public int nResult;
        public byte byBattleArenaCnt;
        public byte byGuildRaidCnt;
        public byte byHeroSummonCnt;
        public byte byRaidCnt;
        public byte byTrialHCnt;
        public byte byTrialNCnt;
        public byte byWantedCnt;
        public double dVipGift;
        public float fVipExp;
        public long lLastBattleArena;
        public int nVipGrade;
        public long tHeroStoneCoolTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public long[] tRefreshStoreTime;
        public VIP_UPDATE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byBattleArenaCnt = 0;
            byGuildRaidCnt = 0;
            byHeroSummonCnt = 0;
            byRaidCnt = 0;
            byTrialHCnt = 0;
            byTrialNCnt = 0;
            byWantedCnt = 0;
            dVipGift = 0;
            fVipExp = 0;
            lLastBattleArena = 0;
            nVipGrade = 0;
            tHeroStoneCoolTime = 0;
            tRefreshStoreTime = new long[ 5 ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct VISIT_USER_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szUserName;
        public VISIT_USER_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szUserName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct VISIT_USER_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szName;
        public UNIT_DATA_S leaderUnitData;
        public byte byLevel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string szComment;
        public VISIT_USER_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szName = string.Empty;
            leaderUnitData = new UNIT_DATA_S( true );
            byLevel = 0;
            szComment = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct AREA_GIFT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szAreaCode;
        public AREA_GIFT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szAreaCode = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BUY_UNIT_CAN_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public int nIdx;
        public BUY_UNIT_CAN_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BUY_UNIT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public int nIdx;
        public BUY_UNIT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DEFENSE_INFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public DEFENSE_INFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GOLDTREE_TAKE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public GOLDTREE_TAKE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_ATTEND_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_ATTEND_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_ATTEND_REWARD_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_ATTEND_REWARD_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_CONTRIBUTE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_CONTRIBUTE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byType = 0;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_GRADE_CHANGE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public int nGrade;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szTargetName;
        public GUILD_GRADE_CHANGE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nGrade = 0;
            szGuildName = string.Empty;
            szTargetName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_INIT_REMAIN_RAID_CNT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_INIT_REMAIN_RAID_CNT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_INTRODUCE_CHANGE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string szIntroduce;
        public GUILD_INTRODUCE_CHANGE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
            szIntroduce = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_JOIN_CANCLE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_JOIN_CANCLE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_LOG_WAR_RESULT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_LOG_WAR_RESULT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_LV_UP_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_LV_UP_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_MEMBER_KICK_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szTargetName;
        public GUILD_MEMBER_KICK_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
            szTargetName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_NOTICE_CHANGE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string szNotice;
        public GUILD_NOTICE_CHANGE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
            szNotice = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_RAID_ENTER_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_RAID_ENTER_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_RAID_RANK_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_RAID_RANK_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_RAID_REWARD_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_RAID_REWARD_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_RANK_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_RANK_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_SECEDE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_SECEDE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_SKILL_RESET_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_SKILL_RESET_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_SKILL_UP_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte bySkillIdx;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_SKILL_UP_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            bySkillIdx = 0;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_WAR_MATCHING_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_WAR_MATCHING_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_WAR_MATCH_PARTY_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szTargetName;
        public GUILD_WAR_MATCH_PARTY_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
            szTargetName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_WAR_REWARD_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_WAR_REWARD_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ITEM_UPGRADE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public long nItemSerial;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eIUSlot.CNT - 1)]
        public long[] aMatSerial;
        public ITEM_UPGRADE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nItemSerial = 0;
            aMatSerial = new long[ (int)eIUSlot.CNT - 1 ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct TUTORIAL_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byStep;
        public byte byType;
        public TUTORIAL_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byStep = 0;
            byType = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct UNEQUIP_ITEM_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public long nItemSerial;
        public long nUnitSerial;
        public UNEQUIP_ITEM_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nItemSerial = 0;
            nUnitSerial = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct EQUIP_SOUL_STONE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byScroll;
        public byte bySlot;
        public long nItemSerial;
        public EQUIP_SOUL_STONE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byScroll = 0;
            bySlot = 0;
            nItemSerial = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct UNEQUIP_SOUL_STONE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byScroll;
        public byte bySlot;
        public UNEQUIP_SOUL_STONE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byScroll = 0;
            bySlot = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USE_POTION_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public long nItemSerial;
        public USE_POTION_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nItemSerial = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct VIP_REWARD_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public VIP_REWARD_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
}
