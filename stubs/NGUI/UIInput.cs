// Stand-in for NGUI's UIInput: a text field. Its text shows on its label (the default text while empty and not
// selected); typed input arrives as OnInput, and a new line submits: functionName is sent to its object.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public UILabel label;
	public int maxChars;
	public string functionName = "OnSubmit";

	[SerializeField] string m_strText = "";
	[SerializeField] string m_strDefaultText = "";
	bool m_bSelected;

	public string text
	{
		get { return m_strText; }
		set { m_strText = value ?? ""; UpdateLabel(); }
	}

	public string defaultText
	{
		get { return m_strDefaultText; }
		set { m_strDefaultText = value ?? ""; UpdateLabel(); }
	}

	public bool selected
	{
		get { return m_bSelected; }
		set { m_bSelected = value; UpdateLabel(); }
	}

	// A label that starts with text shows the hint for an empty field.
	void Awake()
	{
		if (label != null && m_strDefaultText.Length == 0) m_strDefaultText = label.text;
		UpdateLabel();
	}

	void UpdateLabel()
	{
		if (label == null) return;
		label.text = (m_strText.Length == 0 && !m_bSelected) ? m_strDefaultText : m_strText;
	}

	// Typed characters: a backspace removes the last one, a new line submits, the rest are appended up to maxChars.
	void OnInput(string input)
	{
		foreach (char c in input)
		{
			if (c == '\b') { if (m_strText.Length > 0) m_strText = m_strText.Substring(0, m_strText.Length - 1); }
			else if (c == '\n' || c == '\r') { UpdateLabel(); Submit(); return; }
			else if (maxChars <= 0 || m_strText.Length < maxChars) m_strText += c;
		}
		UpdateLabel();
	}

	void Submit()
	{
		if (!string.IsNullOrEmpty(functionName)) gameObject.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
	}
}
