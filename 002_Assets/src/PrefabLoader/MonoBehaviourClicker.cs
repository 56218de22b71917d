using UnityEngine;

public abstract class MonoBehaviourClicker : MonoBehaviour
{
    public virtual void OnClick_Lock()
    {
    }

    private void OnClick()
    {
    }
}
