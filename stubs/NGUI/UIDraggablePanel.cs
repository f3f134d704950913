// Stand-in for NGUI's UIDraggablePanel: a clipped panel whose content is scrolled by dragging. There is no
// dragging here; the panel keeps the position it started at, so it can be put back there.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
	bool m_bStartKept;
	Vector3 m_vStartPos;
	Vector2 m_vStartClip;

	void Awake() { KeepStart(); }

	void KeepStart()
	{
		if (m_bStartKept) return;
		m_bStartKept = true;
		m_vStartPos = transform.localPosition;
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null) m_vStartClip = new Vector2(panel.clipRange.x, panel.clipRange.y);
	}

	// Stops a spring still moving the panel.
	public void DisableSpring()
	{
		SpringPanel sp = GetComponent<SpringPanel>();
		if (sp != null) sp.enabled = false;
	}

	// Scrolls back to the start: the panel's first position and clip centre.
	public void ResetPosition()
	{
		KeepStart();
		DisableSpring();
		transform.localPosition = m_vStartPos;
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null)
		{
			panel.clipRange.x = m_vStartClip.x;
			panel.clipRange.y = m_vStartClip.y;
		}
	}

	// Content can only leave its bounds by dragging, which this stand-in doesn't do: nothing to restrict.
	public bool RestrictWithinBounds(bool instant)
	{
		return false;
	}
}
