public class CoreGameMusic
{

    public CoreGameMusic(CoreGame game)
    {
        m_Game = game;
        m_LastTime = 0;
        m_FrameTime = 0;
        m_OutsidePause = false;
        m_FixTime = 0;
    }

    public void Play()
    {
    }

    public void Update()
    {
    }

    public void UpdateFrameTime()
    {
    }

    public void Pause()
    {
    }

    public void setLoopMode(bool flag)
    {
    }

    public void setPauseLogic(bool flag)
    {
    }

    BGMManager m_bgm;

    CoreGame m_Game;

    int m_LastTime;
    int m_FrameTime;

    bool m_OutsidePause;

    int m_FixTime;

    bool m_loop_mode = false;
    bool m_pause_logic = false;
}
