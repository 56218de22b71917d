/*
 * Raises the final song score. When the manager handles the result info, the score passes through
 * SongScoreCal, which scales it by Param1 percent, and the result is truncated to an int. Example:
 * 10000 with Param1 5 becomes 10500.
 */
using Amib.Threading;
using UnityEngine;

public class EffectSongScoreIncrease : InGameEffectBase
{
    public EffectSongScoreIncrease(CoreGame game, InGameEffectMng mng)
        : base(InGameEffectType.SongScoreIncrease, game, mng)
    {
        mng.SongScoreAddScoreEvent += handleScore;
    }

    protected override EffectCalculator CreateCalculator(InGameEffectSource source)
    {
        return new SongScoreCal(m_Game);
    }

    private void handleScore(ref int score)
    {
        score = (int)HandleValue(score);
    }
}

public class SongScoreCal : EffectCalculator
{
    private CoreGame m_Game;
    private float m_IncreasePercent;

    public SongScoreCal(CoreGame game)
    {
        m_Game = game;
    }

    public override void Calculate(string param_in, out string result_out)
    {
        Scale(param_in, out result_out, m_IncreasePercent);
    }

    public override void Init(InGameEffectData data)
    {
        base.Init(data);
        m_IncreasePercent = Percent(data.Param1);
    }
}
