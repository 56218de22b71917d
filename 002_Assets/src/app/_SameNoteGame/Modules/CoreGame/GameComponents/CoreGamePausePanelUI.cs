/*
 * Sets the resume and restart label texts each time the panel is enabled.
 */
using UnityEngine;

public class CoreGamePausePanelUI : MonoBehaviour
{
    public UILabel _resumeLabel;
    public UILabel _retryLabel;

    public CoreGamePausePanelUI()
    {
    }

    private void OnEnable()
    {
        _resumeLabel.text = "继续";
        _retryLabel.text = "重新开始";
    }
}
