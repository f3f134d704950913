// Stand-in for NGUI's UIWidget: the base of every drawn element (label, sprite, texture). Nothing is drawn;
// a widget keeps its colour, alpha and depth.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int depth;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	// Size of the widget relative to its scale (1 x 1 for a plain widget).
	public virtual Vector2 relativeSize { get { return Vector2.one; } }

	// Snaps position and scale to whole pixels.
	public virtual void MakePixelPerfect()
	{
		Vector3 pos = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), pos.z);
		Vector3 scale = transform.localScale;
		transform.localScale = new Vector3(Mathf.Round(scale.x), Mathf.Round(scale.y), scale.z);
	}
}
