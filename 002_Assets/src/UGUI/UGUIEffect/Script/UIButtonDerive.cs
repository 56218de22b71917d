/*
 * A clickable button that ignores clicks while the UI is locked. Otherwise it can play a sound
 * loaded from Resources, then sends functionName to target, passing its own GameObject.
 */
using UnityEngine;

public class UIButtonDerive : MonoBehaviourClicker
{
    public bool isPlayAudio;
    public GameObject target;
    public string functionName;
    public string audioName;

    // 如 NGUI 的 UIButtonMessage: 向 target 发 functionName, 需要时播放按键音
    public override void OnClick_Lock()
    {
        if (isPlayAudio)
        {
            NGUITools.PlaySound(Resources.Load(audioName) as AudioClip);
        }
        if (target != null)
        {
            target.SendMessage(functionName, gameObject);
        }
    }
}
