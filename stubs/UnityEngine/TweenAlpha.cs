// Stand-in for NGUI (the Unity UI library): only the members the game's files call.
using UnityEngine;

public class TweenAlpha : UITweener
{
    // NGUI fades the widgets to alpha over the duration; the plain tween only turns itself on.
    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = go.GetComponent<TweenAlpha>();
        if (comp == null)
            comp = go.AddComponent<TweenAlpha>();
        comp.enabled = true;
        return comp;
    }
}
