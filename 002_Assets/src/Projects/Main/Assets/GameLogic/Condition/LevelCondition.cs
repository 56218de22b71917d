/// <summary>
/// Base class for level pass conditions. Each subclass uses the stored ConditionInfo and CoreGame
/// to decide whether the level is passed (Yes, No or Dunno) and to describe itself.
/// </summary>
public abstract class LevelCondition
{
    public enum CanThrough : int
    {
        No = 0,
        Yes,
        Dunno,
    };

    public LevelCondition(ConditionInfo info, CoreGame game)
    {
        m_Info = info;
        m_Game = game;
    }

    public abstract LevelCondition.CanThrough CanThroughLevel(bool has_finished);
    public abstract string GetDescription();

    protected ConditionInfo m_Info;
    protected CoreGame m_Game;
}
