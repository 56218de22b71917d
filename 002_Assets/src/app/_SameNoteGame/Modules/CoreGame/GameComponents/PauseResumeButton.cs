/*
 * On release, finds the PausePanelClick above this button and asks it to resume the game.
 */
using UnityEngine;

public class PauseResumeButton : MonoBehaviour
{
    public PauseResumeButton()
    {
    }

    // 松开时交给暂停界面
    private void OnPress(bool is_press)
    {
        if (!is_press)
            NGUITools.FindInParents<PausePanelClick>(gameObject).OnResumeClick();
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
