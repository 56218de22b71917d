using UnityEngine;

internal class ReplayPausePanelClick : MonoBehaviour
{
    private CoreGameReplayPausePanel m_replay_pause_panel;
    private CoreGameChallengePausePanel m_challenge_pause_panel;
    private TeachGamePausePanel m_teach_pasue_panel;

    public ReplayPausePanelClick()
    {
    }

    public void init(CoreGameReplayPausePanel replay_pause_panel)
    {
    }

    public void init(CoreGameChallengePausePanel challenge_pause_panel)
    {
    }

    public void init(TeachGamePausePanel teach_pause_panel)
    {
    }

    private void OnClickExitGame()
    {
    }

    private void OnClickResumeGame()
    {
    }
}
