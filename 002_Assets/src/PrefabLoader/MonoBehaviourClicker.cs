/*
 * Base class for clickable NGUI components that drops clicks while UILocker reports a lock.
 */
using UnityEngine;

public abstract class MonoBehaviourClicker : MonoBehaviour
{
    public virtual void OnClick_Lock()
    {
    }

    // NGUI 的点击: 界面锁住时丢弃, 否则交给 OnClick_Lock
    private void OnClick()
    {
        if (UILocker.IsLocked)
        {
            return;
        }
        OnClick_Lock();
    }
}
