using Amib.Threading;
using UnityEngine;

internal class CalculatorPerfectScoreIncrease : EffectCalculator
{
    private float m_increase_percent;

    public CalculatorPerfectScoreIncrease()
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
