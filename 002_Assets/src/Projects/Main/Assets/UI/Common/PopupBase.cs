/// <summary>
/// Base for queued popups: PopupManager orders them by Priority, higher first, and calls Open and
/// Close, which do nothing here.
/// </summary>
public class PopupBase
{
    private int priority;

    public PopupBase(int priority)
    {
        this.priority = priority;
    }

    public int Priority { get { return priority; } set { priority = value; } }

    public virtual void Open()
    {
    }

    public virtual void Close()
    {
    }
}
