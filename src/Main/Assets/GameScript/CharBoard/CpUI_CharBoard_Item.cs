/*
 * Holds the widgets and values of one board row, which the board fills and whose content,
 * load-more, best and delete parts it toggles.
 */
using UnityEngine;

public class CpUI_CharBoard_Item : MonoBehaviour {
	
    public static CpUI_CharBoard_Item	m_This;	

    public	UILabel				m_ulWriter;
    public	UILabel				m_ulLevel;
    public	UILabel				m_ulContents;
    public	UILabel				m_ulRecommend;
    public  UILabel				m_ulBtnMore;

    public	UISprite			m_usBest;
	
    public  GameObject			m_goDeleteBtn;
	public	GameObject			m_goContents;
	public	GameObject			m_goBtnMore;

	public	int					nRecommend;
	public	long				tLogTime;
		
}//class
