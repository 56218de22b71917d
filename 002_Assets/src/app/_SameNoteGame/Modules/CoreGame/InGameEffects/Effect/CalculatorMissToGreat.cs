using Amib.Threading;
using UnityEngine;

public class CalculatorMissToGreat : EffectCalculator
{
    private EncryptInt m_counter;

    public CalculatorMissToGreat()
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
