/*
 * Pause menu for replays, built from the shared ReplayPausePanelClick prefab. Exit hides it and
 * goes to the lobby; resume hides it and resumes the game with no countdown effect.
 */
using UnityEngine;

public class CoreGameReplayPausePanel : CoreGameComponent
{
    private CoreGame m_game;
    private GameObject m_panel;

    public CoreGameReplayPausePanel(CoreGame core_game)
    {
        m_game = core_game;
        m_panel = NGUITools.AddChild(m_game.UIRoot, (GameObject)Resources.Load("UI/CoreGame/ReplayPausePanelClick"));
        m_panel.GetComponent<ReplayPausePanelClick>().init(this);
        m_panel.SetActive(false);
    }

    public void ExitGame()
    {
        m_panel.SetActive(false);
        SwitchStateHelper.SwitchState(MainStateManager.State.Lobby, null);
    }

    public void ResumeGame()
    {
        m_panel.SetActive(false);
        m_game.Resume();
    }

    public void ShowPanel()
    {
        m_panel.SetActive(true);
    }
}
