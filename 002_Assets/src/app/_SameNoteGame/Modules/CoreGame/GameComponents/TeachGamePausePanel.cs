/*
 * Pause menu for teaching games, built on the shared ReplayPausePanelClick prefab. Exit hides it
 * and returns to the lobby without reporting items. Resume hides it, resumes the game and shows
 * the resume effect until UpdateComponent has counted CoreGamePausePanel.RESUME_EFFECT_TIME ms.
 */
using UnityEngine;

public class TeachGamePausePanel : CoreGameComponent
{
    private CoreGame m_game;
    private GameObject m_panel;
    private EffectObject mResumeEffect;
    private bool m_BeginCount;
    private int m_TimeCount;
    private int m_Length;
    private bool m_is_show_teach_panel;

    public TeachGamePausePanel(CoreGame core_game)
    {
        m_game = core_game;
        m_panel = NGUITools.AddChild(m_game.UIRoot, (GameObject)Resources.Load("UI/CoreGame/ReplayPausePanelClick"));
        m_panel.GetComponent<ReplayPausePanelClick>().init(this);
        m_panel.SetActive(false);
        mResumeEffect = new EffectObject();
        // The countdown length is shared with the main pause panel.
        m_Length = CoreGamePausePanel.RESUME_EFFECT_TIME;
    }

    public void ExitTeach()
    {
        m_panel.SetActive(false);
        SwitchStateHelper.SwitchState(MainStateManager.State.Lobby, null);
    }

    public void ResumeTeach()
    {
        m_panel.SetActive(false);
        m_BeginCount = true;
        m_TimeCount = 0;
        mResumeEffect.gameObject.SetActive(true);
        m_game.Resume();
    }

    public void ShowPanel()
    {
        m_panel.SetActive(true);
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
        if (m_BeginCount)
            m_BeginCount = CountEffect(mResumeEffect, ref m_TimeCount, m_Length, dtms);
    }
}
