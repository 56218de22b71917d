using UnityEngine;

public class CoreGamePropShowAniItem : MonoBehaviour
{
    private UIWidget[] widgets;
    public UISprite propSpr;
    public UILabel propDescriptLabel;
    public float tweenPosGap;

    public CoreGamePropShowAniItem()
    {
    }

    public void SetData(InGameEffectType type, string descript)
    {
    }

    public void ShowEndTweenPos(float aniEndTime)
    {
    }

    public void ShowWithAlpha(float alphaTime)
    {
    }
}
