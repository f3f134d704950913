/*
 * Shows the versus banner before a match: the player's party leader, level, name and party power
 * against the opponent's, then fades itself out. Two Show overloads, one for a guild-war opponent
 * and one for an arena opponent, create a single instance kept in m_This and pass the target to
 * the matching UpdateUI. Creation is refused on the stage types that CheckStageCondition rejects.
 * UpdateUI arms the static animation flag. Update waits for the animation to stop, adds a
 * 0.2-second delay, then hides the banner through Show(false), which either destroys it at once or
 * fades it over 0.3 seconds and destroys it after 0.4.
 */
using UnityEngine;

public class CpUI_BattleArenaUserInfo : MonoBehaviour {

	public GameObject m_UserInfo;
	public GameObject m_EnemyInfo;
	
	public CpUI_UnitIcon m_UserUnitIcon;
	public UILabel m_UserLv;
	public UILabel m_UserName;
	public UISprite m_UserArenaClass;
	
	public CpUI_UnitIcon m_EnemyUnitIcon;
	public UILabel m_EnemyLv;
	public UILabel m_EnemyName;
	public UISprite m_EnemyArenaClass;
	
	public GameObject m_goBattleArenaEffect;
	
	public GameObject m_goCarnavanMatchEffect;
	public GameObject m_goSerdinMatchEffect;
	public GameObject m_goCarnavanMatchEffect_Wanted;
	public GameObject m_goSerdinMatchEffect_Wanted;
	
	public Animation m_AnimBattleArena;
	/// <summary>
	/// Static, so UpdateUI and Update share one state. It is true from the time UpdateUI runs until
	/// Update sees the animation stop.
	/// </summary>
	public static bool m_bAnimBattleArena = false;
	/// <summary>
	/// Time.time after which Update hides the banner. UpdateUI resets it to 0.
	/// </summary>
	public static float m_fDelayTime = 0.0f;
	
	public UILabel	m_ulMyPower_Title;
	public UILabel	m_ulMyPower_Value;
	public UILabel	m_ulTargetPower_Title;
	public UILabel	m_ulTargetPower_Value;
    /// <summary>
    /// Delays passed to CpTweenCmd.Active for showing and for hiding the two info panels.
    /// </summary>
    public float m_fInfoFadeIn;
	public float m_fInfoFadeOut;
	
	public GameObject m_goVersus;
	
	/// <summary>
	/// The single live banner. Both Show overloads and Update work through it.
	/// </summary>
	private static CpUI_BattleArenaUserInfo m_This = null;
    public static void Show( bool bShow, Guild.CGWUserInfo targetData, bool bDestroyImmediately = false )
    {
        if(bShow == false)
		{
            if (m_This == null)
                return;

			// On the fade path, m_This is cleared right away, so a new Show can create a fresh
			// banner while the old one is still fading.
			if(bDestroyImmediately)
				GameObject.Destroy(m_This.gameObject);
			else
			{
				CpTweenCmd.Alpha( m_This.gameObject, 0.3f, 0.0f, 0.0f, UITweener.Method.EaseOut, UITweener.Style.Once );
				CpTweenCmd.Destroy( m_This.gameObject, 0.4f );
			}
            m_This = null;

            return;
		}		
        
		if(m_This == null)
		{
            // The stage check applies only when creating the banner. An existing instance is
            // updated on any stage.
            if (CheckStageCondition() == false)
                return;
            GameObject go = ResourceMgr.Instantiate("UI", "BattleArenaUserInfo", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_BattleArenaUserInfo>();
			if(m_This == null) {
				CpDebug.Log("BattleArenaUserInfo 없음 Prefabs/UI/BattleArenaUserInfo");
				return;
			}
			
			// The banner is parented under UIClipping at the origin, sized by AdjustUISize, and
			// registered with CpGarbageEfx.
			m_This.transform.parent = UIMgr.UIClipping.transform;
            m_This.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			m_This.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			UIMgr.AdjustUISize( m_This.gameObject );
			
			CpGarbageEfx.Add(go);
		}
		
		m_This.UpdateUI(targetData);
    }

    /// <summary>
    /// Same lifecycle as the guild-war overload, but it passes an arena opponent to the arena
    /// UpdateUI.
    /// </summary>
    public static void Show(bool bShow, CBAUserInfo targetData, bool bDestroyImmediately = false)
    {
        if (bShow == false)
        {
            if (m_This == null)
                return;

            if (bDestroyImmediately)
                GameObject.Destroy(m_This.gameObject);
            else
            {
                CpTweenCmd.Alpha(m_This.gameObject, 0.3f, 0.0f, 0.0f, UITweener.Method.EaseOut, UITweener.Style.Once);
                CpTweenCmd.Destroy(m_This.gameObject, 0.4f);
            }
            m_This = null;

            return;
        }

        if (m_This == null)
        {
            if (CheckStageCondition() == false)
                return;
            GameObject go = ResourceMgr.Instantiate("UI", "BattleArenaUserInfo", eLoadType.AssetBundle);
            m_This = go.GetComponent<CpUI_BattleArenaUserInfo>();
            if (m_This == null)
            {
                CpDebug.Log("BattleArenaUserInfo 없음 Prefabs/UI/BattleArenaUserInfo");
                return;
            }

            m_This.transform.parent = UIMgr.UIClipping.transform;
            m_This.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            m_This.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            UIMgr.AdjustUISize(m_This.gameObject);

            CpGarbageEfx.Add(go);
        }

        m_This.UpdateUI(targetData);
    }
	
	public static bool IsShow()
	{
		// Becomes false as soon as Show(false) runs, even while the old banner is still fading.
		return (m_This == null) ? false : true;
	}
	
	private static bool CheckStageCondition()
	{
		// With no stage or stage table, a developer message box opens and the banner is not
		// created.
		if(Stage.m_Stage == null || Stage.m_Stage.tbl == null)
		{
			MsgBox.Open(eMsgBoxType.Dev, " (CheckStageCondition)", "[BUG]",
						eCmd.CloseMsgBox, // yes
						eCmd.CloseMsgBox, // no
						"default", "default", "default", // yes, no, cancel
						-1, -1, // yes, no
						"default", // enclose
						eGrade.CNT );
			return false;
		}
		
		eStageType type = Stage.m_Stage.tbl.StageType;
		// bShow starts true, so stage types not listed below are also allowed. Only the listed PvE
		// types return false.
		bool bShow = true;
		
		switch(type)
		{
		case eStageType.Normal:
		case eStageType.Labyrinth:
		case eStageType.Raid:
		case eStageType.Wanted:
		case eStageType.TrialTower:
		case eStageType.GuildRaid:
		case eStageType.Tutorial:
		case eStageType.HallOfHeroes:
		case eStageType.EndlessDungeon:
		case eStageType.DefenseDungeon:
			bShow = false;
			break;
		case eStageType.BattleArena:
		case eStageType.GuildWar:
			bShow = true;
			break;
		}
		return bShow;
	}
	
	public void UpdateUI_LabelPos()
	{
		// Each power title and value pair is laid out with a 10-unit gap: the player's pair is
		// sorted right and the opponent's pair left.
		CpLabel.SetLabelPos_Auto(CpLabel.eSortType.RIGHT, m_ulMyPower_Value, m_ulMyPower_Title, 10);
		CpLabel.SetLabelPos_Auto(CpLabel.eSortType.LEFT, m_ulTargetPower_Title, m_ulTargetPower_Value, 10);
	}
	
    public void UpdateUI(Guild.CGWUserInfo targetData)
	{
        // The player side shows the current arena party's leader. In guild war, the arena class
        // sprite is hidden.
        m_UserUnitIcon.UpdateUI(User.GetCurPartyLeader(eParty.BattleArena), true, true, true);
        Utility.SetTextWithFont(m_UserLv, User.data.byLevel.ToString(),true,true);
        Utility.SetTextWithFont(m_UserName, User.data.chName, false, true);
		m_UserArenaClass.gameObject.SetActive( false );
		
		// 상대
		if( Guild.m_WarEnemyParty != null
		&& Guild.m_WarEnemyParty.CurParty != null
		&& Guild.m_WarEnemyParty.CurParty.Leader != null
		&& Guild.m_WarEnemyParty.CurParty.Leader.tbl != null )
		{
			CUnitInfo cUnit = Guild.m_WarEnemyParty.CurParty.Leader;
		    m_EnemyUnitIcon.UpdateUI(cUnit.tbl.IconCode, cUnit.tbl.grade, cUnit.tbl.attribute, cUnit.data.byLevel, 0);
			Utility.SetTextWithFont(m_EnemyLv, cUnit.data.byLevel.ToString(), true, true);
			Utility.SetTextWithFont(m_EnemyName, targetData.strName, false, true);
			m_EnemyArenaClass.gameObject.SetActive( false );
		}
		
		
		// Both info panels are first shown after m_fInfoFadeIn and then hidden after
		// m_fInfoFadeOut.
		CpTweenCmd.Active(m_This.gameObject, m_UserInfo, true, m_fInfoFadeIn);
		CpTweenCmd.Active(m_This.gameObject, m_EnemyInfo, true, m_fInfoFadeIn);
		CpTweenCmd.Active(m_This.gameObject, m_UserInfo, false, m_fInfoFadeOut);
		CpTweenCmd.Active(m_This.gameObject, m_EnemyInfo, false, m_fInfoFadeOut);	
		
		Utility.SetTextWithFont(m_ulMyPower_Title, "Power", true, true);
		float fTotal = 0.0f;
		CPartyInfo.CParty cParty = User.aParty[(int)eParty.BattleArena].CurParty;
		// Adds the power of every occupied slot of the current arena party, with six slots
		// including the pet. The total is truncated to an int for display.
		for( int i = 0; i < 6; ++i )
		{
			if( cParty[i].unit != null )
			{
				fTotal += CUnit.Calc_Power( cParty[i].unit );
			}
		}
		Utility.SetTextWithFont(m_ulMyPower_Value, ((int)fTotal).ToString(), true, true);

		fTotal = 0.0f;
		Utility.SetTextWithFont(m_ulTargetPower_Title, "Power", true, true);
		// The enemy null checks are repeated in each pass, so a missing party just gives a total
		// of 0.
		for( int i = 0; i < 6; ++i )
		{
			if( Guild.m_WarEnemyParty != null && Guild.m_WarEnemyParty.CurParty != null && Guild.m_WarEnemyParty.CurParty[i].unit != null )
				fTotal += CUnit.Calc_Power( Guild.m_WarEnemyParty.CurParty[i].unit );
		}
		Utility.SetTextWithFont(m_ulTargetPower_Value, ((int)fTotal).ToString(), true, true);
		
		UpdateUI_LabelPos();
		
		m_goBattleArenaEffect.SetActive( true );
		SoundMgr.PlayUIEffectSound( "BarenaMatch", 0.0f, 1.0f, -1.0f, eLoadType.AssetBundle );
		
		// Arms the close sequence that Update runs after the animation finishes.
		m_fDelayTime = 0.0f;
		m_bAnimBattleArena = true;
		
		string _strTex = "Img_VS_0";
		{
			// The versus image follows the guild-war set number: set 0 gives "Img_VS_01", set 1
			// gives "Img_VS_02".
			_strTex += (Guild.m_byGW_CurSet + 1).ToString();
		}
		Material _mat = Get_Material( _strTex );
		m_goVersus.GetComponent<MeshRenderer>().material = _mat;
	}
    
	public void UpdateUI(CBAUserInfo targetData)
	{
        m_UserUnitIcon.UpdateUI(User.GetCurPartyLeader(eParty.BattleArena), true, true, true);
        Utility.SetTextWithFont(m_UserLv, User.data.byLevel.ToString(), true, true);
        Utility.SetTextWithFont(m_UserName, User.data.chName, false, true);
		eBA_Class eArenaClass = BattleArena.GetArenaClass(User.BattleArenaData.nRanking);
        m_UserArenaClass.spriteName = BattleArena.GetArenaClassSpriteName(eArenaClass);
		
		// 상대
		m_EnemyUnitIcon.m_Attribute.gameObject.SetActive(false);
		Utility.SetTextWithFont(m_EnemyUnitIcon.m_Lv, string.Empty, true, true);
		if( BattleArena.m_Enemy != null
		&& BattleArena.m_Enemy.CurParty != null
		&& BattleArena.m_Enemy.CurParty.Leader != null
		&& BattleArena.m_Enemy.CurParty.Leader.tbl != null )
		{
			CUnitInfo cUnit = BattleArena.m_Enemy.CurParty.Leader;
		    m_EnemyUnitIcon.UpdateUI(cUnit.tbl.IconCode, cUnit.tbl.grade, cUnit.tbl.attribute, cUnit.data.byLevel, 0);
			m_EnemyUnitIcon.m_Attribute.gameObject.SetActive(true);
			Utility.SetTextWithFont(m_EnemyLv, cUnit.data.byLevel.ToString(), true, true);
		}
		// The name and class always come from targetData, even when the enemy party is missing.
		// The class is derived from targetData.nRank.
		Utility.SetTextWithFont(m_EnemyName, targetData.strName, false, true);

		eArenaClass = BattleArena.GetArenaClass(targetData.nRank);
        m_EnemyArenaClass.spriteName = BattleArena.GetArenaClassSpriteName(eArenaClass);
		
		
		CpTweenCmd.Active(m_This.gameObject, m_UserInfo, true, m_fInfoFadeIn);
		CpTweenCmd.Active(m_This.gameObject, m_EnemyInfo, true, m_fInfoFadeIn);
		CpTweenCmd.Active(m_This.gameObject, m_UserInfo, false, m_fInfoFadeOut);
		CpTweenCmd.Active(m_This.gameObject, m_EnemyInfo, false, m_fInfoFadeOut);
		
		// Only the arena stage computes power, plays the match effect and sound, and arms the
		// close flag. On Wanted and DefenseDungeon only a kingdom effect is chosen, and other
		// stage types stop here.
		switch(Stage.m_Stage.tbl.StageType)
		{
		case eStageType.BattleArena:
			Utility.SetTextWithFont(m_ulMyPower_Title, "Power", true, true);
			float fTotal = 0.0f;
			CPartyInfo.CParty cParty = User.aParty[(int)eParty.BattleArena].CurParty;
			for( int i = 0; i < 6; ++i )
			{
				if( cParty[i].unit != null )
				{
					fTotal += CUnit.Calc_Power( cParty[i].unit );
				}
			}
			Utility.SetTextWithFont(m_ulMyPower_Value, ((int)fTotal).ToString(), true, true);
	
			fTotal = 0.0f;
			Utility.SetTextWithFont(m_ulTargetPower_Title, "Power", true, true);
			for( int i = 0; i < 6; ++i )
			{
				if( BattleArena.m_Enemy != null && BattleArena.m_Enemy.CurParty != null && BattleArena.m_Enemy.CurParty[i].unit != null )
					fTotal += CUnit.Calc_Power( BattleArena.m_Enemy.CurParty[i].unit );
			}
			Utility.SetTextWithFont(m_ulTargetPower_Value, ((int)fTotal).ToString(), true, true);
			
			UpdateUI_LabelPos();
			
			m_goBattleArenaEffect.SetActive( true );
			SoundMgr.PlayUIEffectSound( "BarenaMatch", 0.0f, 1.0f, -1.0f, eLoadType.AssetBundle );
			
			m_fDelayTime = 0.0f;
			m_bAnimBattleArena = true;
			
			string _strTex = "Img_VS_0";
			// A single-party arena uses "Img_VS_00". Otherwise, set 0 uses "Img_VS_06" and set n
			// uses "Img_VS_0" plus n+1, so set 1 gives "Img_VS_02".
			if( BattleArena.PartyCnt == 1 )
				_strTex += "0";
			else
			{
				if( BattleArena.m_byBA_CurSet == 0 )	_strTex = "Img_VS_06";
				else								_strTex += (BattleArena.m_byBA_CurSet + 1).ToString();
			}
			Material _mat = Get_Material( _strTex );
			m_goVersus.GetComponent<MeshRenderer>().material = _mat;
		break;
		case eStageType.Wanted:
		case eStageType.DefenseDungeon:
			// Kingdom 0 turns on the Carnavan effect; any other value turns on the Serdin one.
			if( User.data.byKingdom == 0 )
			{
				m_goCarnavanMatchEffect_Wanted.gameObject.SetActive( true );
				m_goSerdinMatchEffect_Wanted.gameObject.SetActive( false );
			}
			else
			{
				m_goCarnavanMatchEffect_Wanted.gameObject.SetActive( false );
				m_goSerdinMatchEffect_Wanted.gameObject.SetActive( true );
			}
		break;
		}
	}
	
	private static Material Get_Material( string strTex )
	{
		Texture2D tex = ResourceMgr.Load("UITexture_Icon_Etc", strTex, eLoadType.AssetBundle) as Texture2D;
		// A missing texture is only logged, and the material is still built with a null texture.
		if( tex == null )	CpDebug.Log( string.Format("Texture is null - :: {0} :: - call by dc", strTex) );
		// A new material is created on every call. The offset of 0 and scale of 1 show the whole
		// texture once.
		Material material = new Material( Shader.Find("Particles/Alpha Blended") );
		if( material == null ){ CpDebug.Log("Material is Null"); return null; }
		material.SetTexture("_MainTex", tex);
		material.mainTextureOffset = new Vector2(0.0f, 0.0f);
		material.mainTextureScale = new Vector2(1.0f, 1.0f);
		
		return material;
	}
	
	void Update()
	{
		if(m_This == null) return;
		
		if(m_AnimBattleArena == null) return;
		// Nothing happens while the animation is still playing.
		if(m_AnimBattleArena.isPlaying == true) return;

		// On the first frame after the animation stops with the flag armed, the close is scheduled
		// 0.2 seconds later and the flag is cleared.
		if(m_AnimBattleArena.isPlaying == false && m_bAnimBattleArena == true)
		{
			m_fDelayTime = Time.time + 0.2f;
			m_bAnimBattleArena = false;
		}
		
		if(m_AnimBattleArena.isPlaying == false && m_bAnimBattleArena == false )
		{
			// Once the scheduled time passes, the banner hides with the fade path. If the flag was
			// never armed and the delay is 0, as after the Wanted or DefenseDungeon branch, it
			// hides on the first frame the animation is not playing.
			if(m_fDelayTime < Time.time)
			{
				m_fDelayTime = 0.0f;
				Show( false, BattleArena.m_Enemy );
			}
			return;
		}
	}
}
