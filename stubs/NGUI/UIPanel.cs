// Stand-in for NGUI's UIPanel: the container that draws the widgets below it. It keeps its alpha and clip rectangle.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
	public Vector4 clipRange;     // centre x, y and size x, y of the clipped area
}
