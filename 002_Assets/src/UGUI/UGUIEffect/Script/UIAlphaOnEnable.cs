/*
 * Plays every assigned alpha tween forward whenever the object becomes enabled.
 */
using UnityEngine;

public class UIAlphaOnEnable : MonoBehaviour
{
    public TweenAlpha[] tweens;

    // 每次显示时重播淡入淡出
    private void OnEnable()
    {
        foreach (TweenAlpha tween in tweens)
        {
            tween.Play(true);
        }
    }
}
