/*
 * Base of the item calculators. Values arrive and leave as strings, Init keeps the item data, and
 * Scale and Turn are the shared ways to change a value and mark the item used.
 */
using Amib.Threading;

public abstract class EffectCalculator
{
    protected bool m_IsUsed;
    public InGameEffectData OrgData;
    public CoreGame m_game;

    protected EffectCalculator()
    {
    }

    public bool IsUsed { get { return m_IsUsed; } }

    public virtual void Calculate(string param_in, out string result_out)
    {
        result_out = param_in;
    }

    public virtual void Init(InGameEffectData data)
    {
        OrgData = data;
    }

    // 按百分比 percent 改变数值
    protected void Scale(string param_in, out string result_out, float percent)
    {
        m_IsUsed = true;
        // Example: "100" with percent 0.2 gives "120".
        result_out = (float.Parse(param_in) * (1 + percent)).ToString();
    }

    // 还有次数时把 from 换成 to
    protected void Turn(string param_in, out string result_out, EncryptInt counter, NoteResult from, NoteResult to)
    {
        result_out = param_in;
        // A counter at 0 leaves the value unchanged and the item unused.
        if (int.Parse(param_in) == (int)from && counter.Value > 0)
        {
            counter.Value = counter.Value - 1;
            m_IsUsed = true;
            result_out = ((int)to).ToString();
        }
    }

    protected static float Percent(string param)
    {
        // Example: "20" gives 0.2.
        return float.Parse(param) / 100;
    }

    public virtual void Update(int dt)
    {
    }
}
