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
    }

    public void OnChooseSongClick()
    {
    }

    public void OnResumeClick()
    {
    }

    public void OnRestartClick()
    {
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
