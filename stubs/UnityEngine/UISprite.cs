// Stand-in for NGUI (the Unity UI library): only the members the game's files call.
using UnityEngine;

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName;

    // NGUI sizes the widget to its sprite here; a plain widget has no size.
    public void MakePixelPerfect()
    {
    }
}
