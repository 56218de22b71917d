/*
 * One animated prop entry. SetData picks the sprite named "prop_" plus the type's number (type 3
 * gives "prop_3") and sets the description. ShowWithAlpha activates the entry and fades it in, and
 * ShowEndTweenPos slides it up by tweenPosGap over the given time.
 */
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
        propSpr.spriteName = "prop_" + (int)type;
        propDescriptLabel.text = descript;
    }

    public void ShowEndTweenPos(float aniEndTime)
    {
        TweenPosition.Begin(gameObject, aniEndTime, new Vector3(transform.localPosition.x, transform.localPosition.y + tweenPosGap, transform.localPosition.z));
    }

    public void ShowWithAlpha(float alphaTime)
    {
        widgets = gameObject.GetComponentsInChildren<UIWidget>(true);
        gameObject.SetActive(true);
        TweenAlpha.Begin(gameObject, alphaTime, 1);
    }
}
