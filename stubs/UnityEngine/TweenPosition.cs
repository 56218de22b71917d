// Stand-in for NGUI (the Unity UI library): only the members the game's files call.
using UnityEngine;

public class TweenPosition : UITweener
{
    // NGUI moves the object to pos over the duration; the plain tween puts it there at once and turns itself on.
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = go.GetComponent<TweenPosition>();
        if (comp == null)
            comp = go.AddComponent<TweenPosition>();
        go.transform.localPosition = pos;
        comp.enabled = true;
        return comp;
    }
}
