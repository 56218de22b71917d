/*
 * Passes the prefab's resume and exit handlers on to WorldMatchPausePanel; Init must set the panel
 * before either handler fires.
 */
using UnityEngine;

public class WorldMatchPausePanelClick : MonoBehaviour
{
    private WorldMatchPausePanel _PanelComp;

    public void Init(WorldMatchPausePanel panel)
    {
        _PanelComp = panel;
    }

    private void OnResumeWorldMatch()
    {
        _PanelComp.ResumeChallenge();
    }

    private void OnExitWorldMatch()
    {
        _PanelComp.ExitChallenge();
    }
}
