// Stand-in for NGUI's UISprite (and the UIAtlas it names): keeps the sprite's name; nothing is drawn.
using UnityEngine;

public class UISprite : UIWidget
{
    public string spriteName;
    public UIAtlas atlas;
}

public class UIAtlas : MonoBehaviour
{
}
