using UnityEngine;

// 끌어서 옮기는 오브젝트. NGUI 의 OnPress/OnDrag 로 움직이고, 끌기 시작과 끝을 알린다.
public class CpDrag : MonoBehaviour
{
	public delegate void OnDragEvent(CpDrag cpDrag);

	public OnDragEvent onDragStart;
	public OnDragEvent onDragFinished;

	bool m_bDragging = false;

	void OnDrag(Vector2 delta)
	{
		if (enabled == false)
			return;

		if (m_bDragging == false)
		{
			m_bDragging = true;
			if (onDragStart != null)
				onDragStart(this);
		}

		Vector3 vPos = transform.localPosition;
		transform.localPosition = new Vector3(vPos.x + delta.x, vPos.y + delta.y, vPos.z);
	}

	void OnPress(bool bPressed)
	{
		if (bPressed || m_bDragging == false)
			return;

		m_bDragging = false;
		if (onDragFinished != null)
			onDragFinished(this);
	}
}
