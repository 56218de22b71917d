public class CoreGameReplayPausePanel : CoreGameComponent
{
    private CoreGame m_game;

    public CoreGameReplayPausePanel(CoreGame core_game)
    {
    }

    public void ExitGame()
    {
    }

    public void ResumeGame()
    {
    }

    public void ShowPanel()
    {
    }
}
