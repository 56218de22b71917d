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
        result_out = null;
    }

    public override void Init(InGameEffectData data)
    {
    }
}
