using UnityEngine;
// using Fenvirio.MA.Data;
// using Fenvirio.MA.Text;


public class CpUI_QBExpResult_Item : MonoBehaviour {


    /// <summary>
    /// Row type held in CpUI_QBExpResult.m_aItem, one per battle member.
    /// </summary>
    public CpUI_UnitIcon    m_UnitIcon = null; //사용자 유닛
    public UILabel          m_ulExp = null; //경험치 라벨
    public UISprite         m_usExpGage = null; //경험치 게이지
    public UISprite         m_usLevelUp = null; //레벨업 꽃가루?
}
