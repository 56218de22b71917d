using Amib.Threading;
using System;
using System.Collections.Generic;

public abstract class InGameEffectBase
{
    public readonly InGameEffectType Type;
    protected CoreGame m_Game;
    protected InGameEffectMng m_EffectMng;
    public bool CanOverlay;
    protected Dictionary<InGameEffectSource, List<EffectCalculator>> m_Cauculators;

    public InGameEffectBase(InGameEffectType type, CoreGame game, InGameEffectMng mng)
    {
    }

    public void AddEffect(InGameEffectSource source, InGameEffectData data)
    {
    }

    protected abstract EffectCalculator CreateCalculator(InGameEffectSource source);
    public void FillUsedItem()
    {
    }

    protected void HandleEffect(string param_in, out string result_out)
    {
        result_out = null;
    }

    public virtual void Update(int dt)
    {
    }
}
