// 一局中的一个状态: 每帧由 MainProcedure 调用, 返回下一个状态
public class CoreGameState
{
    /// <summary>
    /// Which state this object represents.
    /// </summary>
    public readonly GameStateType Type;
    /// <summary>
    /// Takes an int argument; its result decides the next state.
    /// </summary>
    public readonly System.Func<int, GameStateType> Update;

    /// <summary>
    /// Stores both as given; neither can change afterwards.
    /// </summary>
    public CoreGameState(GameStateType type, System.Func<int, GameStateType> update)
    {
        Type = type;
        Update = update;
    }
}
