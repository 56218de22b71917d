using UnityEngine;

public class CoreGamePausePanel : CoreGameComponent
{
    private EffectObject mResumeEffect;
    private CoreGame m_Game;
    private GameObject m_Panel;
    private int m_TimeCount;
    private int m_Length;
    private bool m_BeginCount;
    private static SwitchStateHelper.OnSwitchResult s_SwitchResultHandler;

    public CoreGamePausePanel(CoreGame game)
    {
    }

    public void ChooseSong()
    {
    }

    public void OnStartAdvResult(int ret)
    {
    }

    public void Resume()
    {
    }

    public void RestartLevel()
    {
    }

    private void SendUsedItemsToServer()
    {
    }

    public void ShowPanel()
    {
    }

    protected void ShowPanelInner(bool show)
    {
    }

    public void SwitchMsgCallback(CallCenter.ResultType result, int ret)
    {
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
    }

    private static void OnSwitchResult(CallCenter.ResultType result, int nRet)
    {
    }
}
