/*
 * Links the pause prefab to its CoreGamePausePanel. Init stores the panel, and the button scripts
 * below forward choose-song, resume and restart clicks through these methods.
 */
using UnityEngine;

public class PausePanelClick : MonoBehaviour
{
    public GameObject TransferObject;
    private CoreGamePausePanel m_PausePanel;

    public PausePanelClick()
    {
    }

    public void Init(CoreGamePausePanel pause_panel)
    {
        m_PausePanel = pause_panel;
    }

    public void OnChooseSongClick()
    {
        m_PausePanel.ChooseSong();
    }

    public void OnResumeClick()
    {
        m_PausePanel.Resume();
    }

    public void OnRestartClick()
    {
        m_PausePanel.RestartLevel();
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
