/// <summary>
/// Builds the pass condition for a level from its ConditionInfo type. Score and Combo both get a
/// ReachCondition, Miss gets a MissCondition, and every other type falls back to FinishCondition.
/// </summary>
public abstract class ConditionFactory
{
    protected ConditionFactory()
    { }

    // 按条件类型建过关条件
    public static LevelCondition CreateCondition(ConditionInfo info, CoreGame game)
    {
        switch (info.Type)
        {
            case ConditionType.Score:
            case ConditionType.Combo: return new ReachCondition(info, game);
            case ConditionType.Miss: return new MissCondition(info, game);
            default: return new FinishCondition(info, game);
        }
    }
}
