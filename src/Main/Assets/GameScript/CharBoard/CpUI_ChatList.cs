/*
 * Draws one chat line into a message label, a time label and a grade sprite. UpdateUI picks
 * colour, text and position by message type. For guild messages, it takes a relative time text
 * from ChatTimeCalcurate.
 */
using UnityEngine;
using LitJson;
using System;

public class CpUI_ChatList : MonoBehaviour {
 
    public UILabel m_ulChatMsg;
	public UILabel m_ulChatTime;
	public UISprite m_usGrade;
	
    public void UpdateUI(CChatting chat, Vector3 vecLeftLabelPos, Vector3 vecDestLabelPos)
    {
		if (chat == null) return;
		
		// For normal and guild lines, m_nChatLine decides the layout. Value 0 shows sender, colon
		// and message with the grade sprite. Value 1 shows the message alone with the sprite. Any
		// other value joins sender and message with no separator and hides the sprite.
		switch (chat.m_eType)
		{
		case eChatting.Defalut:
        case eChatting.Guild:
			if (chat.m_nChatLine == 0)
			{
            	m_ulChatMsg.color = new Color(1, 1, 1);
            	Utility.SetTextWithFont(m_ulChatMsg, chat.m_strID + ": " + chat.m_strMsg, false, true);
				if (chat.m_eType == eChatting.Guild)
				{
					Utility.SetTextWithFont(m_ulChatTime, ChatTimeCalcurate(chat.m_tTime), false, true);	
				}
            	m_ulChatMsg.gameObject.transform.localPosition = vecDestLabelPos;
				m_usGrade.gameObject.SetActive(true);
				m_usGrade.spriteName = BattleArena.GetArenaClassSpriteName(chat.m_eClass);
			}
			else if (chat.m_nChatLine == 1)
			{
				m_ulChatMsg.color = new Color(1, 1, 1);
            	Utility.SetTextWithFont(m_ulChatMsg, chat.m_strMsg, false, true);
				if (chat.m_eType == eChatting.Guild)
				{
					Utility.SetTextWithFont(m_ulChatTime, ChatTimeCalcurate(chat.m_tTime), false, true);	
				}
            	m_ulChatMsg.gameObject.transform.localPosition = vecDestLabelPos;
				m_usGrade.gameObject.SetActive(true);
				m_usGrade.spriteName = BattleArena.GetArenaClassSpriteName(chat.m_eClass);
			}
			else
			{
				m_ulChatMsg.color = new Color(1, 1, 1);
            	Utility.SetTextWithFont(m_ulChatMsg, chat.m_strID + chat.m_strMsg, false, true);
				if (chat.m_eType == eChatting.Guild)
				{
					Utility.SetTextWithFont(m_ulChatTime, ChatTimeCalcurate(chat.m_tTime), false, true);	
				}
            	m_ulChatMsg.gameObject.transform.localPosition = vecDestLabelPos;
				m_usGrade.gameObject.SetActive(false);
			}
            
            break;
		// Notice and system lines use red and yellow at the left position, with no grade sprite.
		case eChatting.Notice:
            m_ulChatMsg.color = new Color(1, 0, 0);
            Utility.SetTextWithFont(m_ulChatMsg, chat.m_strMsg);
            m_ulChatMsg.gameObject.transform.localPosition = vecLeftLabelPos;
			m_usGrade.gameObject.SetActive(false);
            break;
		case eChatting.SystemAlram:
            m_ulChatMsg.color = new Color(1, 1, 0);
            Utility.SetTextWithFont(m_ulChatMsg, chat.m_strMsg);
            m_ulChatMsg.gameObject.transform.localPosition = vecLeftLabelPos;
			m_usGrade.gameObject.SetActive(false);
            break;
		case eChatting.Item:
			// If the lookup returns null, the line keeps whatever it showed before.
			CItemData chatItemData = ItemTbl.GetData(chat.m_wIndex);
			if (chatItemData != null)
			{
				m_ulChatMsg.color = new Color(1, 1, 1);
				
				// The language comes from Utility.GetLanguage on the sender string, with CNT
				// falling back to the client language; it also indexes the name array.
				eLanguage eLang = Utility.GetLanguage(chat.m_strID);
				if (eLang == eLanguage.CNT)
				{
					eLang = Main.m_eLanguage;
				}
				
				// Grade is zero-based, so nGrade 2 prints ★3; the [-] tags close NGUI colour
				// spans.
				Utility.SetTextWithFont(m_ulChatMsg, string.Format(KW.Get(eLang, "STR_MESSAGE_69") + "[-]", chat.m_strID, "[ ★" + (chatItemData.nGrade + 1) + "  " + chatItemData.aName[(int)eLang] + "] [-]"), false, true);	
				m_ulChatMsg.gameObject.transform.localPosition = vecLeftLabelPos;
				m_usGrade.gameObject.SetActive(false);
			}
			break;
		case eChatting.Unit:
			CUnitData chatUnitData = UnitTbl.GetData(chat.m_wIndex);
			if (chatUnitData != null)
			{
				m_ulChatMsg.color = new Color(1, 1, 0);
				
				eLanguage eLang = Utility.GetLanguage(chat.m_strID);
				if (eLang == eLanguage.CNT)
				{
					eLang = Main.m_eLanguage;
				}
				
				Utility.SetTextWithFont(m_ulChatMsg, string.Format(KW.Get(eLang, "STR_MESSAGE_69") + "[-]", chat.m_strID, "[ ★" + ((int)chatUnitData.grade + 1) + "  " + chatUnitData.aName[(int)eLang] + "] [-]"), false, true);	
				m_ulChatMsg.gameObject.transform.localPosition = vecLeftLabelPos;
				m_usGrade.gameObject.SetActive(false);
			}
			break;				
        // Other types only set text and hide the sprite, keeping the previous colour and position.
        default:
            Utility.SetTextWithFont(m_ulChatMsg, chat.m_strMsg);
		    m_usGrade.gameObject.SetActive(false);
            break;
        }
	}
	
	public string ChatTimeCalcurate(long time)
	{
		// The value is read as seconds since the Unix epoch, shifted by 9 hours, then subtracted
		// from the local clock.
		DateTime writeDateTime = new DateTime(1970, 1, 1).AddSeconds(time);
		writeDateTime = writeDateTime.AddHours(9);
		
		TimeSpan MsgTimeCal = DateTime.Now - writeDateTime;
		
		string msgTime = string.Empty;
		// Checks go from coarse to fine: over 30 days, whole days (exactly 30 lands here), hours,
		// then minutes above one; 2 days 5 hours prints 2, 45 minutes prints 45.
		if (MsgTimeCal.Days > 30)
		{
			msgTime = KW.Get("STR_GUILD100");	
		}
		else if (MsgTimeCal.Days >= 1)
		{
			msgTime = string.Format(KW.Get("STR_GUILD99"), MsgTimeCal.Days);
		}
		else if (MsgTimeCal.Hours >= 1)
		{
			msgTime = string.Format(KW.Get("STR_GUILD98"), MsgTimeCal.Hours);
		}
		else if (MsgTimeCal.Minutes > 1)
		{
			msgTime = string.Format(KW.Get("STR_GUILD97"), MsgTimeCal.Minutes);
		}
		else if (MsgTimeCal.Minutes <= 1)
		{
			msgTime = KW.Get("STR_GUILD101");	
		}	
		
		return msgTime;
	}
		
}//class
