// Stand-in for NGUI's UIAtlas: a sprite sheet asset. Art is not loaded, so every sprite is blank (zero-sized).
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public class Sprite
	{
		public string name = "";
		public Rect outer;
		public Rect inner;
	}
}
