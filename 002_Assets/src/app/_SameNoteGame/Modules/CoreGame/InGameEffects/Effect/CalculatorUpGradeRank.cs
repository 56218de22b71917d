using Amib.Threading;
using UnityEngine;

internal class CalculatorUpGradeRank : EffectCalculator
{
    private int m_up_grade_level;

    public CalculatorUpGradeRank()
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
