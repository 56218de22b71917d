using UnityEngine;

public class WorldMatchPausePanelClick : MonoBehaviour
{
    private WorldMatchPausePanel _PanelComp;

    public void Init(WorldMatchPausePanel p)
    {
    }

    private void OnResumeWorldMatch()
    {
    }

    private void OnExitWorldMatch()
    {
    }
}
