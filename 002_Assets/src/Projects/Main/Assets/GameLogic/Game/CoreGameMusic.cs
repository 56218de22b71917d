/// <summary>
/// Keeps a millisecond music clock for one game. Each Update rounds the frame's delta time to whole
/// milliseconds and adds it to CurTime. Nothing is added while the clock is paused from outside
/// (Pause, undone by Play) or by game logic (setPauseLogic).
/// </summary>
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

    // 开始或继续播放
    public void Play()
    {
        m_OutsidePause = false;
    }

    // 每帧: 未暂停时音乐时间前进一帧
    public void Update()
    {
        UpdateFrameTime();
        if (!m_OutsidePause && !m_pause_logic)
            m_LastTime += m_FrameTime;
    }

    public void UpdateFrameTime()
    {
        // The delta is rounded to the nearest millisecond. For example, a deltaTime of 0.0166 s
        // gives 16.6 + 0.5 = 17.1, which casts to 17.
        m_FrameTime = (int)(UnityEngine.Time.deltaTime * 1000 + 0.5f);
    }

    public void Pause()
    {
        m_OutsidePause = true;
    }

    public void setLoopMode(bool loop_mode)
    {
        m_loop_mode = loop_mode;
    }

    public void setPauseLogic(bool pause_logic)
    {
        m_pause_logic = pause_logic;
    }

    // 音乐已播放的毫秒数
    public int CurTime { get { return m_LastTime; } }

    BGMManager m_bgm;

    CoreGame m_Game;

    int m_LastTime;
    int m_FrameTime;

    bool m_OutsidePause;

    int m_FixTime;

    bool m_loop_mode = false;
    bool m_pause_logic = false;
}
