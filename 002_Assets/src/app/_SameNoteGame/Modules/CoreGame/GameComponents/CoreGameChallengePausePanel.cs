using UnityEngine;

public class CoreGameChallengePausePanel : CoreGameComponent
{
    private CoreGame m_game;
    private EffectObject mResumeEffect;
    private int m_TimeCount;
    private int m_Length;
    private bool m_BeginCount;

    public CoreGameChallengePausePanel(CoreGame game)
    {
    }

    public void ExitChallenge()
    {
    }

    public void ResumeChallenge()
    {
    }

    private void SendUsedItemsToServer()
    {
    }

    public void ShowPanel()
    {
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
    }
}
