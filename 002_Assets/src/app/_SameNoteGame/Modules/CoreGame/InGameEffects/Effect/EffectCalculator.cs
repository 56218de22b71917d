using Amib.Threading;

public abstract class EffectCalculator
{
    protected bool m_IsUsed;
    public InGameEffectData OrgData;
    public CoreGame m_game;

    protected EffectCalculator()
    {
    }

    public virtual void Calculate(string param_in, out string result_out)
    {
        result_out = null;
    }

    public virtual void Init(InGameEffectData data)
    {
    }

    public virtual void Update(int dt)
    {
    }
}
