using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct QUEST_REWARD_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byQuestType;
        public QUEST_REWARD_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byQuestType = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct QUEST_REWARD_RES_S_TO_C
    {
        public int nResult;
        public byte byQuestType;
        public REWARD reward;
        public QUEST_DATA_S Quest;
        public QUEST_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byQuestType = 0;
            reward = new REWARD( true );
            Quest = new QUEST_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct QUEST_UPDATE_CHAPTER_S_TO_C
    {
        public QUEST_DATA_S Quest;
        public QUEST_UPDATE_CHAPTER_S_TO_C(bool b)
        {
            Quest = new QUEST_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct QUEST_UPDATE_RES_S_TO_C
    {
        public int nResult;
        public QUEST_DATA_S Quest;
        public QUEST_UPDATE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Quest = new QUEST_DATA_S( true );
        }
    }
}
