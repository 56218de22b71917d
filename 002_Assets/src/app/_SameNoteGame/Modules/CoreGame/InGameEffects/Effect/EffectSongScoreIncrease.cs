using Amib.Threading;
using UnityEngine;

public class EffectSongScoreIncrease : InGameEffectBase
{
    public EffectSongScoreIncrease(CoreGame game, InGameEffectMng mng)
        : base(InGameEffectType.SongScoreIncrease, game, mng)
    {
    }

    protected override EffectCalculator CreateCalculator(InGameEffectSource source)
    {
        return new SongScoreCal(m_Game);
    }

    private void handleScore(ref int score)
    {
    }
}

public class SongScoreCal : EffectCalculator
{
    private CoreGame m_Game;
    private float m_IncreasePercent;

    public SongScoreCal(CoreGame game)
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
