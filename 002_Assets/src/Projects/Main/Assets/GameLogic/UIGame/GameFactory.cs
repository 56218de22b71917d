/// <summary>
/// GameFactory.cs
/// 用于创建各种音游实例化类
/// </summary>


public class GameFactory
{

    public GameFactory()
    {
	}

    // 按操作方式建游戏: 球为接收物游戏, 圈为节奏游戏
    public static CoreGame CreateGame(OperateType type)
    {
        // Any type other than Ball, including unknown ones, gets a RhythmGame.
        if (type == OperateType.Ball)
            return new SingleGame();
        return new RhythmGame();
    }
}
