/*
 * Raises the combo ratio by Param1 percent each time it passes through; with Param1 20, 1.5
 * becomes 1.8.
 */
using Amib.Threading;
using UnityEngine;

internal class CalculatorComboScoreIncrease : EffectCalculator
{
    private float m_increase_percent;

    public CalculatorComboScoreIncrease()
    {
    }

    public override void Calculate(string param_in, out string result_out)
    {
        Scale(param_in, out result_out, m_increase_percent);
    }

    public override void Init(InGameEffectData data)
    {
        base.Init(data);
        m_increase_percent = Percent(data.Param1);
    }
}
