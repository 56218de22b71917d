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
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
    }

    public void ShowPanel()
    {
    }

    public void ResumeChallenge()
    {
    }

    public void ExitChallenge()
    {
    }

    private void SendUsedItemsToServer()
    {
    }
}
