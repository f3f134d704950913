/*
 * Defines the fixed-layout packets the client and server exchange for a character board. Each
 * request starts with a CLIENT_PACKET header, then the sender's byDID and a unit code. Each
 * response carries a result code plus a fixed array of 30 CHARBOARD_DATA_S rows. Sequential layout
 * with Pack = 1 and Unicode strings makes every marshaled struct match the wire bytes field for
 * field, with no padding. CHARBOARD_DATA copies a received row into a plain struct for use
 * elsewhere in the client.
 */
using System;
using System.Runtime.InteropServices;
using NETWORK.Debuging;
using NETWORK.Protocol;
using NETWORK.Util;
using UnityEngine;

namespace NETWORK.Protocol
{
    // 캐릭터 게시판 글쓰기 
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHARBOARD_DATA_S
    {
        /// <summary>
        /// ByValTStr reserves exactly 14 UTF-16 characters (28 bytes) including the terminating
        /// null, so at most 13 characters of the name survive marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szName;		//작성자
        /// <summary>
        /// 31 characters take 62 bytes; with the 1, 4, 8 and 1 byte fields that follow and no
        /// padding, one row marshals to 28 + 62 + 1 + 4 + 8 + 1 = 104 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string szContents;		//내용
        public byte byLv;				//작성자 레벨
        public int nRecommend;			// 추천
        public long tLogTime;			//로그인 시간
        public byte byLast;//마지막 자료 인가?
        /// <summary>
        /// The bool argument is never read; using this constructor instead of default gives both
        /// strings string.Empty rather than null.
        /// </summary>
        public CHARBOARD_DATA_S(bool b)
        {
            szName = string.Empty;
            szContents = string.Empty;
            byLv = 0;
            nRecommend = 0;
            tLogTime = 0;
            byLast = 0;
        }
    };
    /// <summary>
    /// Managed copy of a board row with no marshaling attributes, so its strings are not bound to
    /// fixed buffers; build one from a received CHARBOARD_DATA_S with the copying constructor
    /// below.
    /// </summary>
    public struct CHARBOARD_DATA
    {
        public string szName;		//작성자
        public string szContents;		//내용
        public byte byLv;				//작성자 레벨
        public int nRecommend;			// 추천
        public long tLogTime;			//로그인 시간
        public byte byLast;//마지막 자료 인가?
        public CHARBOARD_DATA(bool b)
        {
            szName = string.Empty;
            szContents = string.Empty;
            byLv = 0;
            nRecommend = 0;
            tLogTime = 0;
            byLast = 0;
        }
        /// <summary>
        /// Copies each of the six fields from the marshaled row one to one.
        /// </summary>
        public CHARBOARD_DATA(CHARBOARD_DATA_S data)
        {
            szName = data.szName;
            szContents = data.szContents;
            byLv = data.byLv;
            nRecommend = data.nRecommend;
            tLogTime = data.tLogTime;
            byLast = data.byLast;
        }
    }
    // 캐릭터 게시판 정보
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHARBOARD_INFO_REQ_C_TO_S
    {
        /// <summary>
        /// The header is declared first so it fills the leading bytes of the marshaled request.
        /// </summary>
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string szUnitBaseCode;
        public byte byLoadType;			// 0:처음 1:추천하기 2:쓰기 3:삭제
        public int nRecommend;			// 추천인지와 글삭제인지 구별의 목적으로.
        public long tLogTime;			//로그인 시간
        public CHARBOARD_INFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET(true);
            // byDID is read from User.data at the moment the struct is built, so build the request
            // only after that user data has been set.
            byDID = User.data.byDID;
            szUnitBaseCode = string.Empty;
            byLoadType = 0;
            nRecommend = 0;
            tLogTime = 0;
        }
        
    };
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHARBOARD_INFO_RES_S_TO_C
    {
        public int nResult;
        /// <summary>
        /// ByValArray marshals exactly 30 rows: 4 bytes of nResult plus 30 × 104 bytes gives a
        /// 3124-byte response.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public CHARBOARD_DATA_S[] aCharBoardData;
        public CHARBOARD_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            // default(...) would leave this array null, so the constructor allocates all 30 slots
            // and fills each with an empty-string row before the struct is marshaled or read.
            aCharBoardData = new CHARBOARD_DATA_S[30];
            for (int i = 0; i < 30; i++) { aCharBoardData[i] = new CHARBOARD_DATA_S(true); }
        }
    };
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHARBOARD_WRITE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        /// <summary>
        /// Same 31-character buffer as CHARBOARD_DATA_S.szContents, so text written here fits in
        /// one board row.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string szContents;			// 캐릭터 게시판에 글 쓰는 내용입니다. 
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string szUnitBaseCode;
        public byte byLoadType;			// 0:LOAD, 1:글쓰기, 2:추천
        public CHARBOARD_WRITE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET(true);
            byDID = User.data.byDID;
            szContents = string.Empty;
            szUnitBaseCode = string.Empty;
            byLoadType = 0;
        }
    };

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHARBOARD_WRITE_RES_S_TO_C
    {
        public int nResult;
        /// <summary>
        /// Same layout as the info response: the result code followed by 30 rows.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public CHARBOARD_DATA_S[] aCharBoardData;
        public CHARBOARD_WRITE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aCharBoardData = new CHARBOARD_DATA_S[30];
            for (int i = 0; i < 30; i++) { aCharBoardData[i] = new CHARBOARD_DATA_S(true); }
        }
    };
    // 캐릭터 게시판 추천
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHARBOARD_RECOMMEND_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        /// <summary>
        /// Same 14-character buffer as the row's szName, so a name taken from a received row can be
        /// copied here unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szWriter;		//작성자
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string szUnitBaseCode;
        public long tLogTime;			//로그인 시간
        public byte byLoadType;			// 0:LOAD, 1:글쓰기, 2:추천
        public CHARBOARD_RECOMMEND_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET(true);
            byDID = User.data.byDID;
            szWriter = string.Empty;
            szUnitBaseCode = string.Empty;
            tLogTime = 0;
            byLoadType = 0;
        }
    };
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHARBOARD_RECOMMEND_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public CHARBOARD_DATA_S[] aCharBoardData;
        public CHARBOARD_RECOMMEND_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aCharBoardData = new CHARBOARD_DATA_S[30];
            for (int i = 0; i < 30; i++) { aCharBoardData[i] = new CHARBOARD_DATA_S(true); }
        }
    };
    // 캐릭터 게시판 글삭
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHARBOARD_DELETE_REQ_C_TO_S
    {
        /// <summary>
        /// Apart from the header and byDID, this request sends only the unit code, tLogTime and
        /// byLoadType; it has no writer or content field.
        /// </summary>
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string szUnitBaseCode;
        public long tLogTime;			//로그인 시간
        public byte byLoadType;			// 0:LOAD, 1:글쓰기, 2:추천, 3:글삭제
        public CHARBOARD_DELETE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET(true);
            byDID = User.data.byDID;
            szUnitBaseCode = string.Empty;
            tLogTime = 0;
            byLoadType = 0;
        }
    };
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHARBOARD_DELETE_RES_S_TO_C
    {
        public int nResult;
        /// <summary>
        /// The delete response also returns a full 30-row board in the same layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public CHARBOARD_DATA_S[] aCharBoardData;
        public CHARBOARD_DELETE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aCharBoardData = new CHARBOARD_DATA_S[30];
            for (int i = 0; i < 30; i++) { aCharBoardData[i] = new CHARBOARD_DATA_S(true); }
        }
    };

    
}
