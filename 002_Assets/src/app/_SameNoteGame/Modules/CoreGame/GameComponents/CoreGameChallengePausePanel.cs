/*
 * Pause menu for challenge games, built from the shared ReplayPausePanelClick prefab whose click
 * script is bound to this panel. Exiting reports the used items and returns to the lobby. Resuming
 * hides the panel, resumes the game and shows the resume effect, which UpdateComponent hides after
 * CoreGamePausePanel.RESUME_EFFECT_TIME ms.
 */
using UnityEngine;

public class CoreGameChallengePausePanel : CoreGameComponent
{
    private CoreGame m_game;
    private EffectObject mResumeEffect;
    private int m_TimeCount;
    private int m_Length;
    private bool m_BeginCount;
    private GameObject m_panel;

    public CoreGameChallengePausePanel(CoreGame game)
    {
        m_game = game;
        m_panel = NGUITools.AddChild(m_game.UIRoot, (GameObject)Resources.Load("UI/CoreGame/ReplayPausePanelClick"));
        m_panel.GetComponent<ReplayPausePanelClick>().init(this);
        m_panel.SetActive(false);
        mResumeEffect = new EffectObject();
        m_Length = CoreGamePausePanel.RESUME_EFFECT_TIME;
    }

    public void ExitChallenge()
    {
        // The game result is filled before the used-item list is read from ResultInfo and sent.
        SendUsedItemsToServer();
        m_panel.SetActive(false);
        SwitchStateHelper.SwitchState(MainStateManager.State.Lobby, null);
    }

    public void ResumeChallenge()
    {
        m_panel.SetActive(false);
        m_BeginCount = true;
        m_TimeCount = 0;
        mResumeEffect.gameObject.SetActive(true);
        m_game.Resume();
    }

    private void SendUsedItemsToServer()
    {
        m_game.FillGameResult();
        CallCenter.Instance.GetModule<IAdventure>().SendUsedItem(CommonUIInfo.Instance.ResultInfo.UsedEffectItem);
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
