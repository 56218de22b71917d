/*
 * Click script of the shared pause prefab used by the replay, challenge and teaching pause panels;
 * each panel binds itself through its own init overload.
 */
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
        m_replay_pause_panel = replay_pause_panel;
    }

    public void init(CoreGameChallengePausePanel challenge_pause_panel)
    {
        m_challenge_pause_panel = challenge_pause_panel;
    }

    public void init(TeachGamePausePanel teach_pause_panel)
    {
        m_teach_pasue_panel = teach_pause_panel;
    }

    private void OnClickExitGame()
    {
        // A replay panel takes precedence, then a challenge panel, and otherwise the teaching
        // panel handles the click; resume uses the same order.
        if (m_replay_pause_panel != null)
            m_replay_pause_panel.ExitGame();
        else if (m_challenge_pause_panel != null)
            m_challenge_pause_panel.ExitChallenge();
        else
            m_teach_pasue_panel.ExitTeach();
    }

    private void OnClickResumeGame()
    {
        if (m_replay_pause_panel != null)
            m_replay_pause_panel.ResumeGame();
        else if (m_challenge_pause_panel != null)
            m_challenge_pause_panel.ResumeChallenge();
        else
            m_teach_pasue_panel.ResumeTeach();
    }
}
