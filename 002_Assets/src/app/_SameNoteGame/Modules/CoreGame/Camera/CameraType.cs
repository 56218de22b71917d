// 游戏中可切换的摄像机
public enum CameraType
{
    /// <summary>
    /// Game is 0, the value a CameraType field holds by default.
    /// </summary>
    Game,
    Challenge,
}
