/*
 * Holds inspector references for one guild list row: the ask, cancel and free buttons, the mark,
 * the grade, and the name, owner and count labels. Start is empty, so the class only stores these
 * references.
 */
using UnityEngine;
//using DRIVE;
using NETWORK.Protocol;

public class CpUI_Guild_Item : MonoBehaviour
{
	// 인원 조건에 따른 버튼 on off
	public GameObject 	   m_goBtnAsk;
	public GameObject 	   m_goBtnCancle;
	public GameObject 	   m_goFree;
	

	public UISprite	   m_usGuildMark;
	public UISprite	   m_usGuildGrade;

	public UILabel	   m_ulLv;
	public UILabel	   m_ulGuildName;
	public UILabel	   m_ulOwner;
	public UILabel	   m_ulNumber;
	public UILabel	   m_ulPeople;
	
	public UILabel     m_ulBtnCancle;
    public UILabel     m_ulBtnAsk;
    public UILabel     m_ulBtnInfo;
	
	// Function //////////////////////////////////////////////////////////////////
	
	public void Start ()
	{

	}
}
