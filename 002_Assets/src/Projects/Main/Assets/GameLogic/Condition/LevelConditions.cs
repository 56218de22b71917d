// 打完歌曲即过关
public class FinishCondition : LevelCondition
{
    public FinishCondition(ConditionInfo info, CoreGame game) : base(info, game) { }

    /// <summary>
    /// Before the song ends this returns Dunno rather than No, so this condition can never fail a
    /// level.
    /// </summary>
    public override LevelCondition.CanThrough CanThroughLevel(bool has_finished)
    {
        return has_finished ? CanThrough.Yes : CanThrough.Dunno;
    }

    public override string GetDescription()
    {
        return "完成歌曲";
    }
}

// 分数 / 最大连击达到 Params[0]
public class ReachCondition : LevelCondition
{
    private readonly int m_Target;

    /// <summary>
    /// The target comes from the first parameter, and int.Parse throws when that text is not an
    /// integer.
    /// </summary>
    public ReachCondition(ConditionInfo info, CoreGame game) : base(info, game) { m_Target = int.Parse(info.Params[0]); }

    public override LevelCondition.CanThrough CanThroughLevel(bool has_finished)
    {
        // Any type other than Score reads MaxCombo, so this class serves both Score and Combo;
        // e.g. with target 500, a score of 500 gives Yes at once, even mid-song.
        int value = m_Info.Type == ConditionType.Score ? m_Game.Statistics.Score : m_Game.Statistics.MaxCombo;
        if (value >= m_Target)
            return CanThrough.Yes;
        return has_finished ? CanThrough.No : CanThrough.Dunno;
    }

    public override string GetDescription()
    {
        return (m_Info.Type == ConditionType.Score ? "分数达到" : "连击达到") + m_Info.Params[0];
    }
}

// Miss 不超过 Params[0]: 超过时立即失败
public class MissCondition : LevelCondition
{
    private readonly int m_MaxMiss;

    public MissCondition(ConditionInfo info, CoreGame game) : base(info, game) { m_MaxMiss = int.Parse(info.Params[0]); }

    public override LevelCondition.CanThrough CanThroughLevel(bool has_finished)
    {
        // Misses are checked first, so going over the limit fails at once, even mid-song; e.g.
        // with limit 3 the fourth miss fails, while exactly 3 passes at the end.
        if (m_Game.Statistics.GetCount(GameStatistics.Activity.Miss) > m_MaxMiss)
            return CanThrough.No;
        return has_finished ? CanThrough.Yes : CanThrough.Dunno;
    }

    public override string GetDescription()
    {
        return "Miss不超过" + m_Info.Params[0];
    }
}
