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
}
