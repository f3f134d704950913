/*
 * Groups references to the lobby's NGUI widgets into one struct: name, level, experience, currency
 * labels, the sp/ap gauges, the kingdom sprite, the AP cost and raid effect roots, and the friend
 * count. UserInfo holds one static private instance of it.
 */
using UnityEngine;
using LitJson;

public class UserInfo
{  
    public struct sLobbyUI
    {
        public UILabel name;
        public UILabel lv;
        public UILabel exp;
        public UISprite expGage;
        public UILabel money;
        public UILabel hcoin;
        public UILabel gem;

        public UILabel gp;

        public UILabel sp;
        public UISprite spGage;

        public UILabel ap;
        public UISprite apGage;

        public UISprite kingdom;
        public GameObject apCostRoot;
        public UILabel apCost;

        public GameObject raidEffectRoot;
        public GameObject raidEffect;
        public UILabel friendCnt;
    }   
   
    
    static private sLobbyUI m_Lobby;             
}
