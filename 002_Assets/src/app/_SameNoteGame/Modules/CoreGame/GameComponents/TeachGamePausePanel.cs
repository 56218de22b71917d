public class TeachGamePausePanel : CoreGameComponent
{
    private CoreGame m_game;
    private EffectObject mResumeEffect;
    private bool m_BeginCount;
    private int m_TimeCount;
    private int m_Length;
    private bool m_is_show_teach_panel;

    public TeachGamePausePanel(CoreGame core_game)
    {
    }

    public void ExitTeach()
    {
    }

    public void ResumeTeach()
    {
    }

    public void ShowPanel()
    {
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
    }
}
