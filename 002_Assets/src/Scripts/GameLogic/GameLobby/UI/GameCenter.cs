// 游戏中心: 各玩法的数据
public static class GameCenter
{
    /// <summary>
    /// A single TianTianCenter shared by all code, created when GameCenter is first used.
    /// </summary>
    public static TianTianCenter mTianTian = new TianTianCenter();
}
