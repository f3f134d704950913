// Stand-in for NGUI's UITexture: a widget showing a whole texture (a blank placeholder texture).
using UnityEngine;

public class UITexture : UIWidget
{
	public Texture mainTexture;

	// Scale to the texture's size in pixels, when it has one.
	public override void MakePixelPerfect()
	{
		if (mainTexture != null && mainTexture.width > 0 && mainTexture.height > 0)
			transform.localScale = new Vector3(mainTexture.width, mainTexture.height, transform.localScale.z);
		base.MakePixelPerfect();
	}
}
