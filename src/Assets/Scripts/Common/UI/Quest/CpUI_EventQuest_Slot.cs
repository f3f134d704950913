/*
 * Unity component whose public fields hold inspector-assigned sprite, label and m_goAlarm
 * references; no logic.
 */
using UnityEngine;


public class CpUI_EventQuest_Slot : MonoBehaviour
{
	public UISprite		m_usLeftSlot;
	public UILabel		m_ulLeftSlot;
	public GameObject	m_goAlarm;
}
