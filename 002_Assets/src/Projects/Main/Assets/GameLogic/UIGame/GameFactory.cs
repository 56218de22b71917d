/// <summary>
/// GameFactory.cs
/// 用于创建各种音游实例化类
/// </summary>


public class GameFactory
{

    public GameFactory()
    {
	}
}
