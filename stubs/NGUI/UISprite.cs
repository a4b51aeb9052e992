// Stand-in for NGUI's sprite widgets (UISprite, UISlicedSprite, UIFilledSprite) and UIAtlas: names only, nothing is drawn.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;
}

public class UISlicedSprite : UISprite
{
}

public class UIFilledSprite : UISprite
{
	public float fillAmount = 1f;
}
