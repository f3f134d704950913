using UnityEngine;
// using Fenvirio.MA.Data;
// using Fenvirio.MA.Text;

public class CpUI_QBRewardItem : MonoBehaviour {

    public UILabel m_ulTitle = null; //주사위 타이틀명
    public UILabel m_ulCost = null; //주사위 입장 비용
    public UILabel m_ulRewardGold = null; //골드 보상
    /// <summary>
    /// Serialized field, so the inspector's array size replaces this length of 6.
    /// </summary>
    public CpUI_RewardSlot[] m_aReward = new CpUI_RewardSlot[6]; //보상 슬롯

}
