/*
 * On release, finds the PausePanelClick above this button and asks it to go back to song choice.
 */
using UnityEngine;

public class PauseRechooseSongButton : MonoBehaviour
{
    public PauseRechooseSongButton()
    {
    }

    // 松开时交给暂停界面
    private void OnPress(bool is_press)
    {
        if (!is_press)
            NGUITools.FindInParents<PausePanelClick>(gameObject).OnChooseSongClick();
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
