// 背景音效序列中的一个音: 播放时间(毫秒)
public class SoundEffectNode
{
    /// <summary>
    /// Milliseconds; an int holds up to 2,147,483,647 ms, about 24.8 days.
    /// </summary>
    public int Time;
}
