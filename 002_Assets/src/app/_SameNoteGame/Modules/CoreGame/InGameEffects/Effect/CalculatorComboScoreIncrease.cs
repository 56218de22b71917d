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
        result_out = null;
    }

    public override void Init(InGameEffectData data)
    {
    }
}
