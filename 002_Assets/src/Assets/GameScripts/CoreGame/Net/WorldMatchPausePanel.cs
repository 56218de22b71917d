/*
 * Pause panel for world matches. The constructor loads its click prefab under UIRoot, hidden, and
 * ShowPanel reveals it once CoreGame.ShowPausePanel has paused the game. Resuming hides it,
 * restarts the resume effect countdown and resumes the game. Exiting reports the used items, then
 * leaves for the world match screen.
 */
using BaseUtilV2;
using UnityEngine;

public class WorldMatchPausePanel : CoreGameComponent
{
    private CoreGame m_game;
    private EffectObject mResumeEffect;
    private WorldMatchPausePanelClick _ChallengePauseClick;
    private int m_TimeCount;
    private int m_Length;
    private bool m_BeginCount;

    public WorldMatchPausePanel(CoreGame game)
    {
        m_game = game;
        _ChallengePauseClick = NGUITools.AddChild(game.UIRoot, (GameObject)Resources.Load("UI/CoreGame/WorldMatchPausePanelClick")).GetComponent<WorldMatchPausePanelClick>();
        _ChallengePauseClick.Init(this);
        _ChallengePauseClick.gameObject.SetActive(false);
        mResumeEffect = new EffectObject();
        // The countdown length is shared with the normal pause panel.
        m_Length = CoreGamePausePanel.RESUME_EFFECT_TIME;
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
        // Runs only while the game is unpaused, because CoreGame skips components while paused.
        // Counting continues while CountEffect returns true.
        if (m_BeginCount)
            m_BeginCount = CountEffect(mResumeEffect, ref m_TimeCount, m_Length, dtms);
    }

    public void ShowPanel()
    {
        _ChallengePauseClick.gameObject.SetActive(true);
    }

    public void ResumeChallenge()
    {
        _ChallengePauseClick.gameObject.SetActive(false);
        m_BeginCount = true;
        // The count restarts from 0 on every resume.
        m_TimeCount = 0;
        mResumeEffect.gameObject.SetActive(true);
        m_game.Resume();
    }

    public void ExitChallenge()
    {
        // The result is filled before leaving, because the used items are read from
        // CommonUIInfo.Instance.ResultInfo.
        SendUsedItemsToServer();
        _ChallengePauseClick.gameObject.SetActive(false);
        MainStateManager.Instance.PopState();     // 报名时压下的世界赛界面: 退出回到它
        SwitchStateHelper.SwitchState(MainStateManager.State.WorldMatch, null);
    }

    private void SendUsedItemsToServer()
    {
        m_game.FillGameResult();
        CallCenter.Instance.GetModule<IAdventure>().SendUsedItem(CommonUIInfo.Instance.ResultInfo.UsedEffectItem);
    }
}
