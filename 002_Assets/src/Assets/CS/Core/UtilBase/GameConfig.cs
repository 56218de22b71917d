// 客户端配置
public static class GameConfig
{
    // 单机模式: 不连服务器
    public static bool UseSinglePlayerMode = false;
}

// 统计用的当前关卡
public static class DataStatisticManager
{
    /// <summary>
    /// Shared mutable static that stays null until some caller assigns it;
    /// AchievementStatistics.PlayId is a separate field.
    /// </summary>
    public static string PlayId;
}

public static class AchievementStatistics
{
    public static string PlayId;
}
