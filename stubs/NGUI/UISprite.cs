// Stand-in for NGUI's UISprite: a widget showing one sprite of an atlas. It keeps its sprite name and fill amount;
// the player's `screen` prints the sprite name.
using UnityEngine;

public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1f;

	// The atlas entry of the current sprite: a blank sprite of that name, as atlases are blank art.
	public UIAtlas.Sprite GetAtlasSprite()
	{
		UIAtlas.Sprite sp = new UIAtlas.Sprite();
		sp.name = spriteName;
		return sp;
	}
}
