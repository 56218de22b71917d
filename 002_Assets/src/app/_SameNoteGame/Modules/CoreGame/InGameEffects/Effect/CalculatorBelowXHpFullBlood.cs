/*
 * Once per item, turns a health fraction below Param1 percent into 1, which is a full bar.
 * Example: with Param1 30, a health of 0.2 becomes 1.
 */
using Amib.Threading;

internal class CalculatorBelowXHpFullBlood : EffectCalculator
{
    private float m_percent;

    public CalculatorBelowXHpFullBlood()
    {
    }

    public override void Calculate(string param_in, out string result_out)
    {
        result_out = param_in;
        if (!m_IsUsed && float.Parse(param_in) < m_percent)
        {
            m_IsUsed = true;
            result_out = "1";
        }
    }

    public override void Init(InGameEffectData data)
    {
        base.Init(data);
        m_percent = Percent(data.Param1);
    }
}
