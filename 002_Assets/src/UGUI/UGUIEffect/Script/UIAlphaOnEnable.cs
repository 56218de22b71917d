using UnityEngine;

public class UIAlphaOnEnable : MonoBehaviour
{
    public TweenAlpha[] tweens;

    private void OnEnable()
    {
    }
}
