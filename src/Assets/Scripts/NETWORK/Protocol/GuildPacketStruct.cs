/*
 * Defines fixed-layout guild packets that are marshalled byte for byte to and from the server,
 * using sequential layout, 1-byte packing, Unicode strings with a fixed character count and
 * fixed-length arrays. Requests (C_TO_S) begin with a CLIENT_PACKET header and take byDID from
 * User.data. Responses (S_TO_C) begin with an int nResult before their payload. GUILDBOARD_DATA
 * and GUILDCHAT_DATA are plain managed copies built from their _S wire structs. Each bool
 * constructor ignores its argument and fills every string and array that a default struct value
 * would leave null.
 */
using System;
using System.Runtime.InteropServices;
using NETWORK.Protocol;
using UnityEngine;

namespace NETWORK.Protocol
{
    // 길드 대전 전투제품 정보
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_WAR_MATCH_ITEM_RES_S_TO_C
    {
        public int nResult;
        /// <summary>
        /// ByValTStr with CharSet.Unicode reserves 14 UTF-16 characters (28 bytes), and the
        /// marshaller keeps a terminating null in that space, so at most 13 characters get through.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szName;			//캐릭터명		
        public byte byPartyIdx;			//파티 인덱스
        /// <summary>
        /// The array is marshalled inline as six entries, so it must hold exactly six elements when
        /// the struct is written out.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UNIT_ITEM_DATA_S[] aEquip;
        public GUILD_WAR_MATCH_ITEM_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szName = string.Empty;
            byPartyIdx = 0;
            aEquip = new UNIT_ITEM_DATA_S[6];
            // Each slot is built with UNIT_ITEM_DATA_S(true) so that its nested fields start
            // initialised rather than null.
            for (int i = 0; i < 6; i++) { aEquip[i] = new UNIT_ITEM_DATA_S(true); }
        }
    };
    // 적 길드원 체크
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_WAR_ENEMY_CHECK_REQ_C_TO_S
    {
        /// <summary>
        /// The header is the first field, so it fills the leading bytes of the request.
        /// </summary>
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;		//길드명
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szTargetName;		//캐릭터명
        public GUILD_WAR_ENEMY_CHECK_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET(true);
            // The value is read from User.data when the struct is built, so User.data must already
            // be set at that point.
            byDID = User.data.byDID;
            szGuildName = string.Empty;
            szTargetName = string.Empty;
        }
    };
    //길드 게시판 정보
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILDBOARD_DATA_S
    {
        /// <summary>
        /// With Pack = 1 there is no padding, so one entry is 28 + 80 + 1 + 4 + 8 + 1 = 122 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szName;		//작성자
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string szContents;		//내용
        public byte byLv;				//작성자 레벨
        public int nGrade;			//작성자 등급
        public long tLogTime;			//로그인 시간
        public byte byLast;//마지막 자료 인가?
        public GUILDBOARD_DATA_S(bool b)
        {
            szName = string.Empty;
            szContents = string.Empty;
            byLv = 0;
            nGrade = 0;
            tLogTime = 0;
            byLast = 0;
        }
    };
    /// <summary>
    /// This struct has no marshalling attributes, so it only holds received entries in managed code
    /// and is never sent.
    /// </summary>
    public struct GUILDBOARD_DATA
    {
        public string szName;		//작성자
        public string szContents;		//내용
        public byte byLv;				//작성자 레벨
        public int nGrade;			//작성자 등급
        public long tLogTime;			//로그인 시간
        public byte byLast;//마지막 자료 인가?
        public GUILDBOARD_DATA(bool b)
        {
            szName = string.Empty;
            szContents = string.Empty;
            byLv = 0;
            nGrade = 0;
            tLogTime = 0;
            byLast = 0;
        }
        /// <summary>
        /// Copies field by field from the wire struct, whose strings the marshaller has already cut
        /// at their null terminator.
        /// </summary>
        public GUILDBOARD_DATA(GUILDBOARD_DATA_S data)
        {
            szName = data.szName;
            szContents = data.szContents;
            byLv = data.byLv;
            nGrade = data.nGrade;
            tLogTime = data.tLogTime;
            byLast = data.byLast;
        }
    }
    // 길드 게시판 전체 정보 확인
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_BOARD_INFO_RES_S_TO_C
    {
        public int nResult;
        /// <summary>
        /// 50 entries of 122 bytes give 6100 bytes, which makes 6104 bytes with the leading
        /// nResult.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public GUILDBOARD_DATA_S[] aGuildBoardData;
        public GUILD_BOARD_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aGuildBoardData = new GUILDBOARD_DATA_S[50];
            for (int i = 0; i < 30; i++) { aGuildBoardData[i] = new GUILDBOARD_DATA_S(true); }
        }
    };
    /// <summary>
    /// Has the same layout as the board info response: a result code followed by 50 board entries.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_BOARD_WRITE_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public GUILDBOARD_DATA_S[] aGuildBoardData;
        public GUILD_BOARD_WRITE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aGuildBoardData = new GUILDBOARD_DATA_S[50];
            for (int i = 0; i < 30; i++) { aGuildBoardData[i] = new GUILDBOARD_DATA_S(true); }
        }
    };
    // 길드 게시판 글삭
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_BOARD_DELETE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szName;		//작성자명
        /// <summary>
        /// Sent together with szName, and it has the same 8-byte type as tLogTime in
        /// GUILDBOARD_DATA_S.
        /// </summary>
        public long tLogTime;			//로그인 시간
        public GUILD_BOARD_DELETE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET(true);
            szName = string.Empty;
            byDID = User.data.byDID;
            tLogTime = 0;
        }
    };
    /// <summary>
    /// Has the same layout as the board info and write responses, so all three read the board list
    /// the same way.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_BOARD_DELETE_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public GUILDBOARD_DATA_S[] aGuildBoardData;
        public GUILD_BOARD_DELETE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aGuildBoardData = new GUILDBOARD_DATA_S[50];
            for (int i = 0; i < 30; i++) { aGuildBoardData[i] = new GUILDBOARD_DATA_S(true); }
        }
    };

    // 길드 채팅 정보
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_CHAT_INFO_RES_S_TO_C
    {
        public int nResult;
        /// <summary>
        /// 41 chat entries of 167 bytes each give 6847 bytes after the 4-byte nResult.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public GUILDCHAT_DATA_S[] aGuildChatData;
        public GUILD_CHAT_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aGuildChatData = new GUILDCHAT_DATA_S[41];
            // Unlike the board responses, every one of the 41 slots is initialised here.
            for (int i = 0; i < 41; i++) { aGuildChatData[i] = new GUILDCHAT_DATA_S(true); }
        }
    };
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILDCHAT_DATA_S
    {
        public byte byRank;			// 유저 계급
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szName;		//유저 이름
        /// <summary>
        /// 65 Unicode characters is 130 bytes, which leaves 64 usable characters after the
        /// terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string szMsg;			//내용
        /// <summary>
        /// The 8 bytes of tLogTime end the entry: 1 + 28 + 130 + 8 = 167 bytes.
        /// </summary>
        public long tLogTime;			//로그인 시간
        public GUILDCHAT_DATA_S(bool b)
        {
            byRank = 0;
            szName = string.Empty;
            szMsg = string.Empty;
            tLogTime = 0;
        }
    };
    public struct GUILDCHAT_DATA
    {
        public byte byRank;			// 유저 계급
        public string szName;		//유저 이름
        public string szMsg;			//내용
        public long tLogTime;			//로그인 시간
        public GUILDCHAT_DATA(bool b)
        {
            byRank = 0;
            szName = string.Empty;
            szMsg = string.Empty;
            tLogTime = 0;
        }
        /// <summary>
        /// Builds the managed chat entry from its wire struct in the same way that GUILDBOARD_DATA
        /// does for board entries.
        /// </summary>
        public GUILDCHAT_DATA(GUILDCHAT_DATA_S data)
        {
            byRank = data.byRank;
            szName = data.szName;
            szMsg = data.szMsg;
            tLogTime = data.tLogTime;
        }
    }

}
