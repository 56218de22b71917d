using Amib.Threading;
using UnityEngine;

public class CalculatorGreatToPerfect : EffectCalculator
{
    private EncryptInt m_counter;

    public CalculatorGreatToPerfect()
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
