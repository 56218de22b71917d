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
    }
}
