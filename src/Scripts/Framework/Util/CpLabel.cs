using UnityEngine;

// 라벨 크기와 배치 도우미. 라벨의 폭은 글자 크기(localScale) x 글 폭(relativeSize).
public class CpLabel
{
	public enum eSortType
	{
		LEFT,		// 기준 라벨의 오른쪽에 붙인다 (왼쪽 정렬 라벨)
		RIGHT,		// 기준 라벨의 왼쪽에 붙인다 (오른쪽 정렬 라벨)
		CENTER,
	}

	static float GetWidth(UILabel label)
	{
		return label.relativeSize.x * label.transform.localScale.x;
	}

	// 폭이 fMaxWidth 를 넘으면 가로로 줄인다. 0 이하면 제한 없음.
	public static void ResizeLabel_X(UILabel label, float fMaxWidth)
	{
		if (label == null || fMaxWidth <= 0.0f)
			return;

		float fWidth = GetWidth(label);
		if (fWidth <= fMaxWidth)
			return;

		Vector3 vScale = label.transform.localScale;
		label.transform.localScale = new Vector3(vScale.x * fMaxWidth / fWidth, vScale.y, vScale.z);
	}

	// 폭이 fMaxWidth 를 넘으면 가로 세로 같은 비율로 줄인다. 0 이하면 제한 없음.
	public static void ResizeLabel(UILabel label, float fMaxWidth)
	{
		if (label == null || fMaxWidth <= 0.0f)
			return;

		float fWidth = GetWidth(label);
		if (fWidth <= fMaxWidth)
			return;

		float fRate = fMaxWidth / fWidth;
		Vector3 vScale = label.transform.localScale;
		label.transform.localScale = new Vector3(vScale.x * fRate, vScale.y * fRate, vScale.z);
	}

	// ulTarget 을 ulBase 옆에 fGap 띄워 놓는다.
	public static void SetLabelPos_Auto(eSortType type, UILabel ulBase, UILabel ulTarget, float fGap)
	{
		if (ulBase == null || ulTarget == null)
			return;

		Vector3 vBase = ulBase.transform.localPosition;
		Vector3 vPos = ulTarget.transform.localPosition;
		switch (type)
		{
		case eSortType.LEFT:	vPos.x = vBase.x + GetWidth(ulBase) + fGap;		break;
		case eSortType.RIGHT:	vPos.x = vBase.x - GetWidth(ulBase) - fGap;		break;
		case eSortType.CENTER:	vPos.x = vBase.x + (GetWidth(ulBase) + GetWidth(ulTarget)) * 0.5f + fGap;	break;
		}
		vPos.y = vBase.y;
		ulTarget.transform.localPosition = vPos;
	}

	// 라벨과 그 옆에 붙일 것 사이의 거리: CENTER 는 폭의 반, 나머지는 폭 전체에 fDist 를 더한다.
	public static float GetComposeDist(eSortType type, UILabel label, float fDist)
	{
		if (label == null)
			return fDist;

		return (type == eSortType.CENTER ? GetWidth(label) * 0.5f : GetWidth(label)) + fDist;
	}

	// 이름이 라벨에서 fMaxWidth 를 넘으면 잘라서 "..." 을 붙인다.
	public static string NameSizeOver(UILabel label, string strName, float fMaxWidth)
	{
		if (label == null || string.IsNullOrEmpty(strName))
			return strName;

		// relativeSize 기준: 글자 하나의 폭은 글자 크기의 반
		float fCharWidth = label.transform.localScale.x * 0.5f;
		if (fCharWidth <= 0.0f || strName.Length * fCharWidth <= fMaxWidth)
			return strName;

		int nLen = Mathf.Max(0, (int)(fMaxWidth / fCharWidth) - 3);
		return strName.Substring(0, Mathf.Min(nLen, strName.Length)) + "...";
	}
}
