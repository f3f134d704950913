using UnityEngine;
// using Fenvirio.MA.Data;
// using Fenvirio.MA.Text;


public class CpUI_QBExpResult : MonoBehaviour {

    /// <summary>
    /// Plain field holder for the quick-battle result screen, with no logic of its own. Unity
    /// serializes these public fields.
    /// </summary>
    public UILabel m_uITitle = null;
    public UILabel m_ulUserRewardExp = null; //최종 보유 경험치
    public UILabel m_ulUserLvTitle = null; //사용자 레벨명
    public UILabel m_ulUserGradeTitle = null; //계급명
    public UISprite m_usUserGrade = null; //계급 아이콘
    public UILabel m_ulUserName = null; //사용자명
    public UILabel m_ulUserLv = null; //사용자 레벨
    public UILabel m_ulUserExpRate = null; //사용자 경험치 비율
    public UISprite m_usUserExpGauge = null; //사용자 경험치 게이지바

    public UISprite m_usStageMaxLvGague = null; //스테이지 최대 레벨제한

    public CpUI_ItemSlot m_RewardMaxItem = null; //주사위 보상 아이템 출력 슬롯
    public CpUI_UnitIcon m_RewardMaxUnit = null;

    public UILabel m_ulMaxRewardTitle = null; //주사위 보상 타이틀명

    public UILabel m_ulMaxRewardCnt = null; //주사위 보상갯수

    public UISprite m_usStageMaxLvButton = null; //주사위 20회 될때까지 해버튼 온오프
    public UILabel  m_ulStageMaxLvButtonReward = null; //주사위 20회 될때까지 해 컬 보상 루비/골드

    public BoxCollider m_StageMaxLvCol = null;
    public UILabel m_ulQuickBattleCnt = null; //연속 전투 갯수 표시

    public UILabel m_ulQuickBattle5BtnTitle = null; //연속 5회 버튼 txt
    public UILabel m_ulQuickBattleBtnTitle = null; //연속 20회 버튼 txt

    /// <summary>
    /// One row per battle member. As a serialized field, the inspector's array size replaces this
    /// length of 6.
    /// </summary>
    public CpUI_QBExpResult_Item[] m_aItem = new CpUI_QBExpResult_Item[6]; //battle member slot
}
