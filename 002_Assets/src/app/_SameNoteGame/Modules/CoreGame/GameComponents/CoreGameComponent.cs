/// <summary>
/// Base class of the game components. Its virtual hooks for start, stop, release and per-frame
/// updates in milliseconds are empty by default. CountEffect adds up frame times and hides the
/// effect once the sum reaches its length: with a length of 3000 and frames of 1000 ms, that
/// happens on the third frame.
/// </summary>
public abstract class CoreGameComponent
{
    protected CoreGameComponent()
    {
    }

    public virtual void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
    }

    public virtual void Release()
    {
    }

    public virtual void StartComponent()
    {
    }

    public virtual void StopComponent()
    {
    }

    public virtual void UpdateComponent(int dtms, int timeStamp = 0)
    {
    }

    // 特效计时: 满 length 毫秒时隐藏特效; 返回是否还在计时
    protected static bool CountEffect(EffectObject effect, ref int time_count, int length, int dtms)
    {
        time_count += dtms;
        if (time_count < length)
            return true;
        effect.gameObject.SetActive(false);
        return false;
    }
}
