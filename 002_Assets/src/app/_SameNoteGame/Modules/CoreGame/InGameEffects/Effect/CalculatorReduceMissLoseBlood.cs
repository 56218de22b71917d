/*
 * Cuts the health lost by Param1 percent by scaling with its negative; with Param1 30, a loss of
 * 10 becomes 7.
 */
using Amib.Threading;
using UnityEngine;

internal class CalculatorReduceMissLoseBlood : EffectCalculator
{
    private float m_reduce_percent;

    public CalculatorReduceMissLoseBlood()
    {
    }

    public override void Calculate(string param_in, out string result_out)
    {
        Scale(param_in, out result_out, -m_reduce_percent);
    }

    public override void Init(InGameEffectData data)
    {
        base.Init(data);
        m_reduce_percent = Percent(data.Param1);
    }
}
