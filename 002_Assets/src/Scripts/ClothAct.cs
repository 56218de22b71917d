// 动作所属的服装类型
public enum ClothAct
{
    /// <summary>
    /// Only member, value 0, so a default ClothAct is this one.
    /// </summary>
    ACT_COMMON,         // 通用动作
}
