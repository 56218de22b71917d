// 过关条件的类型
public enum ConditionType
{
    Finish,     // 打完歌曲
    Score,      // 分数达到 Params[0]
    Combo,      // 最大连击达到 Params[0]
    Miss,       // Miss 不超过 Params[0]
}
