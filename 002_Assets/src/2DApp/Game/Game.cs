// 游戏全局对象
public class Game
{
    public static int TEMP_CHALLENGE_CAHE = 0;

    private static Game sInstance;
    /// <summary>
    /// The object is created on first read, and every later read returns that same object.
    /// </summary>
    public static Game Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new Game();
            return sInstance;
        }
    }

    /// <summary>
    /// Shared by all users of Game.Instance because Game itself exists only once.
    /// </summary>
    public ResourceLoader ResourceLoader = new ResourceLoader();
}

public class ResourceLoader
{
    public void EnableBackgroundLoader(bool enable)
    {
    }
}
