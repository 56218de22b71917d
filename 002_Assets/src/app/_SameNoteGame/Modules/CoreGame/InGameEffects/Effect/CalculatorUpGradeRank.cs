/*
 * Raises the rank value by Param1 levels, capped at EVALUATION_TYPE.SSS, and counts as used on
 * every call, even when the cap leaves the rank unchanged.
 */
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
        m_IsUsed = true;
        result_out = System.Math.Min(int.Parse(param_in) + m_up_grade_level, (int)EVALUATION_TYPE.SSS).ToString();
    }

    public override void Init(InGameEffectData data)
    {
        base.Init(data);
        m_up_grade_level = int.Parse(data.Param1);
    }
}
