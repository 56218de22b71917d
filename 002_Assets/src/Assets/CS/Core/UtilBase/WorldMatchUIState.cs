// 全球对战界面的状态：选难度类型 -> 选轮次 -> 报名
public enum WorldMatchUIState
{
    Type,
    Round,
    CheckIn,
}
