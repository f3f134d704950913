/*
 * Shows a battle-arena class-up effect. Play_ClassUp picks a pair of rank textures for the class
 * and, in the after-state, its name and description, then stores the removal delay and the
 * auto-destroy flag. Update watches the animation, and once playback stops it either schedules the
 * effect object for removal or enables its button message. Awake and OnDestroy keep a static
 * reference to the live instance, which IsShow reads. Play_ClassUp should run before the animation
 * stops, because Update acts on the stored delay and flag as soon as nothing is playing.
 */
using UnityEngine;

public class CpUI_BattleArena_Efx : MonoBehaviour
{
    static
    CpUI_BattleArena_Efx m_This;

	public MeshRenderer	m_MeshIcon = null;
	public MeshRenderer	m_MeshWhite = null;

	public UILabel m_ulName = null;
	public UILabel m_ulDesc = null;

	public Animation m_aAnimation = null;
	/// <summary>
	/// Seconds passed to Destroy once the animation stops; set by Play_ClassUp.
	/// </summary>
	public float m_fDestroyDelayTime = 0.0f;

	/// <summary>
	/// Object removed when playback ends. It is set to null once that removal is scheduled, which
	/// makes the next Update destroy this component.
	/// </summary>
	public GameObject m_goThis = null;
	public UIButtonMessage m_ubMessage = null;
	public CpCmd m_cpCmd = null;

	/// <summary>
	/// When false, Update enables m_ubMessage after playback instead of destroying m_goThis.
	/// </summary>
	public bool m_bAutoDestroy = true;


#region Static
	public static bool IsShow( )
	{
		if( m_This == null )
		{
			return false;
		}

		return true;
	}
#endregion

#region Public
	public void Play_ClassUp( eBA_Class type, bool bAfter, float fDestroyDelay = 0.0f, bool bAutoDestroy = true )
	{
		// With no target object the component removes itself and returns before touching any
		// field.
		if( m_goThis == null )
		{
			Destroy( this );
			return;
		}

		string strIcon = string.Empty;
    		string strWhite = string.Empty;

		string strName = string.Empty;
		string strDesc = string.Empty;

		// Each class maps to an icon texture and a light texture, and the light name is shared by
		// tier: every _1 class uses one light texture, every _2 class another, and every _3 class
		// a third. GRADE_BRONZE_3 falls through to the same pair as CNT. A class with no case
		// leaves both names empty, so neither mesh is changed.
		switch( type )
		{
		case eBA_Class.GRADE_GRAND:		strIcon = "Icon_BArena014";strWhite = "Icon_BArena011-Light";	break;

		case eBA_Class.GRADE_CHALLENGER_1:	strIcon = "Icon_BArena020";strWhite = "Icon_BArena008-Light";	break;
		case eBA_Class.GRADE_CHALLENGER_2:	strIcon = "Icon_BArena019";strWhite = "Icon_BArena004-Light";	break;
		case eBA_Class.GRADE_CHALLENGER_3:	strIcon = "Icon_BArena018";strWhite = "Icon_BArena000-Light";	break;

		case eBA_Class.GRADE_MASTER_1:		strIcon = "Icon_BArena017";strWhite = "Icon_BArena008-Light";	break;
		case eBA_Class.GRADE_MASTER_2:		strIcon = "Icon_BArena016";strWhite = "Icon_BArena004-Light";	break;
		case eBA_Class.GRADE_MASTER_3:		strIcon = "Icon_BArena015";strWhite = "Icon_BArena000-Light";	break;

		case eBA_Class.GRADE_DIA_1:		strIcon = "Icon_BArena013";strWhite = "Icon_BArena008-Light";	break;
		case eBA_Class.GRADE_DIA_2:		strIcon = "Icon_BArena012";strWhite = "Icon_BArena004-Light";	break;
		case eBA_Class.GRADE_DIA_3:		strIcon = "Icon_BArena011";strWhite = "Icon_BArena000-Light";	break;

		case eBA_Class.GRADE_PLATINUM_1:	strIcon = "Icon_BArena010";strWhite = "Icon_BArena008-Light";	break;
		case eBA_Class.GRADE_PLATINUM_2:	strIcon = "Icon_BArena009";strWhite = "Icon_BArena004-Light";	break;
		case eBA_Class.GRADE_PLATINUM_3:	strIcon = "Icon_BArena008";strWhite = "Icon_BArena000-Light";	break;

		case eBA_Class.GRADE_GOLD_1:		strIcon = "Icon_BArena007";strWhite = "Icon_BArena008-Light";	break;
		case eBA_Class.GRADE_GOLD_2:		strIcon = "Icon_BArena006";strWhite = "Icon_BArena004-Light";	break;
		case eBA_Class.GRADE_GOLD_3:		strIcon = "Icon_BArena005";strWhite = "Icon_BArena000-Light";	break;

		case eBA_Class.GRADE_SILVER_1:		strIcon = "Icon_BArena004";strWhite = "Icon_BArena008-Light";	break;
		case eBA_Class.GRADE_SILVER_2:		strIcon = "Icon_BArena003";strWhite = "Icon_BArena004-Light";	break;
		case eBA_Class.GRADE_SILVER_3:		strIcon = "Icon_BArena002";strWhite = "Icon_BArena000-Light";	break;

		case eBA_Class.GRADE_BRONZE_1:		strIcon = "Icon_BArena001";strWhite = "Icon_BArena008-Light";	break;
		case eBA_Class.GRADE_BRONZE_2:		strIcon = "Icon_BArena000";strWhite = "Icon_BArena004-Light";	break;
		case eBA_Class.GRADE_BRONZE_3:
		case eBA_Class.CNT: 			strIcon = "Icon_Unranked";strWhite = "Icon_BArena000-Light";	break;
		}

		// Only the after-state fills the name and description; with bAfter false both labels are
		// set to empty text.
		if( !bAfter )
		{
			// Before
		}
		else
		{
			// After

		    	CBArenaData data = BArenaTbl.GetData( ((int)type) - 1 );
		    	if( data != null )
		    	{
		        	strName = data.Name[ (int)Main.m_eLanguage ];
		        	strDesc = string.Format( KW.Get("STR_PROMOTION_02"), strName );
		        	m_cpCmd.strValue = data.Code;
		    	}
		}


		if( strIcon != string.Empty && strIcon != string.Empty && m_MeshIcon != null )
		{
			// A new material is built on every call, and a null result keeps the mesh's current
			// material.
			Material material = Get_Material( strIcon );
			if( material != null )
			{
				m_MeshIcon.material = material;
			}
		}
		if( strWhite != string.Empty && strWhite != string.Empty && m_MeshWhite != null )
		{
			Material material = Get_Material( strWhite );
			m_MeshWhite.material = material;
		}


		if( m_ulName != null )
		{
			Utility.SetTextWithFont( m_ulName, strName, true );
		}
		if(  m_ulDesc != null )
		{
			Utility.SetTextWithFont( m_ulDesc, strDesc, true );
		}

		// These are stored last; Update uses them when the animation stops.
		m_fDestroyDelayTime = fDestroyDelay;
		m_bAutoDestroy = bAutoDestroy;
	}

	static Material Get_Material( string strTex )
	{
		// Loads the texture from the rank icon bundle. A missing texture is only logged, and the
		// material is still built with it.
		Texture2D tex = ResourceMgr.Load( "UITexture_Icon_Rank", strTex, eLoadType.AssetBundle ) as Texture2D;
		if( tex == null )
		{
			CpDebug.Log( string.Format( "Texture is null - :: {0} :: - call by dc", strTex ) );
		}

		// Wraps the texture in an alpha-blended particle material with zero offset and unit
		// tiling, so the texture covers the mesh exactly once.
		Material material = new Material( Shader.Find( "Particles/Alpha Blended" ) );
		if( material == null )
		{
			CpDebug.Log("Material is Null");
			return null;
		}

		material.SetTexture( "_MainTex", tex );
		material.mainTextureOffset = new Vector2( 0, 0 );
		material.mainTextureScale = new Vector2( 1, 1 );
		return material;
	}
#endregion

#region MonoBehaviour
	void Awake()
	{
		m_This = this;
	}

	void OnDestroy()
	{
		// Stops an older instance from clearing the reference to a newer one.
		if( m_This == this )
		{
			m_This = null;
		}
	}

	void Update()
	{
		// Also reached on the frame after m_goThis is nulled below, which removes this component.
		if( m_goThis == null )
		{
			Destroy( this );
			return;
		}

		if(  m_aAnimation == null )
		{
			return;
		}

		// Both branches need the object active and the animation stopped. With auto-destroy on,
		// the object is scheduled for removal and the reference is dropped, so this branch runs
		// only once.
		if( m_goThis.activeSelf == true &&  m_aAnimation.isPlaying == false && m_bAutoDestroy == true )
		{
			Destroy( m_goThis, m_fDestroyDelayTime );
			m_goThis = null;
		}
		else if( m_goThis.activeSelf == true &&  m_aAnimation.isPlaying == false && m_bAutoDestroy == false && m_ubMessage != null && m_ubMessage.enabled == false )
		{
			// Without auto-destroy, the button message is enabled once after playback; the enabled
			// check keeps it from being set again every frame.
			m_ubMessage.enabled = true;
		}
	}
#endregion
}
