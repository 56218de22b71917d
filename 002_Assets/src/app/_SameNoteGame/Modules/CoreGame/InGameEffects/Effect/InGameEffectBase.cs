/*
 * Base of an item effect type. It groups the calculators of each item of its type by item source,
 * runs a hooked value through all of them in turn, and reports which items were used. A subclass
 * creates the calculator and subscribes a handler to the effect manager that calls HandleValue.
 */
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
        Type = type;
        m_Game = game;
        m_EffectMng = mng;
        m_Cauculators = new Dictionary<InGameEffectSource, List<EffectCalculator>>();
    }

    public void AddEffect(InGameEffectSource source, InGameEffectData data)
    {
        // 不可叠加的效果只算一个道具 (不论来源)
        if (m_Cauculators.Count > 0 && !CanOverlay)
            return;
        if (!m_Cauculators.ContainsKey(source))
            m_Cauculators[source] = new List<EffectCalculator>();
        EffectCalculator cal = CreateCalculator(source);
        cal.m_game = m_Game;
        cal.Init(data);
        m_Cauculators[source].Add(cal);
        // CanOverlay takes the value of the last item added. Example: a first item that does not
        // overlay blocks all later ones; one that overlays lets the next item in, and that item's
        // flag then decides.
        CanOverlay = data.CanOverlay;
    }

    protected abstract EffectCalculator CreateCalculator(InGameEffectSource source);
    public void FillUsedItem()
    {
        foreach (List<EffectCalculator> list in m_Cauculators.Values)
        {
            foreach (EffectCalculator cal in list)
            {
                if (cal.IsUsed)
                    CommonUIInfo.Instance.ResultInfo.UsedEffectItem.Add(cal.OrgData);
            }
        }
    }

    // 数值依次经过每个道具的计算器
    protected void HandleEffect(string param_in, out string result_out)
    {
        result_out = param_in;
        foreach (List<EffectCalculator> list in m_Cauculators.Values)
        {
            foreach (EffectCalculator cal in list)
                cal.Calculate(result_out, out result_out);
        }
    }

    protected float HandleValue(float value)
    {
        string result;
        HandleEffect(value.ToString(), out result);
        return float.Parse(result);
    }

    public virtual void Update(int dt)
    {
        foreach (List<EffectCalculator> list in m_Cauculators.Values)
        {
            foreach (EffectCalculator cal in list)
                cal.Update(dt);
        }
    }
}
