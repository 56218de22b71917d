/*
 * On release, finds the PausePanelClick above this button and asks it to restart the level.
 */
using UnityEngine;

public class PauseRestartButton : MonoBehaviour
{
    public PauseRestartButton()
    {
    }

    // 松开时交给暂停界面
    private void OnPress(bool is_press)
    {
        if (!is_press)
            NGUITools.FindInParents<PausePanelClick>(gameObject).OnRestartClick();
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
