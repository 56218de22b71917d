using UnityEngine;

public class UIButtonDerive : MonoBehaviourClicker
{
    public bool isPlayAudio;
    public GameObject target;
    public string functionName;
    public string audioName;

    public override void OnClick_Lock()
    {
    }
}
