// Stand-in for NGUI's UIAnchor: keeps an object at a place relative to the screen. Nothing is drawn, so it only
// keeps its offset (fractions of the screen size).
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
	public Vector2 relativeOffset = Vector2.zero;
}
