using UnityEngine;

public class CoreGameCharmPanel : CoreGameComponent
{
    private MonoCharmPanel m_charm_panel;
    private CoreGame m_game;
    private bool m_begin_count;
    private bool m_first_time;
    private int m_counter;

    public CoreGameCharmPanel(CoreGame game)
    {
    }

    private void initChallengeCharmPanelData()
    {
    }

    private void initCharmPanelData()
    {
    }

    private void initWorldChallCharmPanelData()
    {
    }

    private void LoadHeadImageCallback(bool suc, Texture tex, object param)
    {
    }

    public void ShowHidePanel(bool is_show)
    {
    }

    public void TweenEnd()
    {
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
    }
}
