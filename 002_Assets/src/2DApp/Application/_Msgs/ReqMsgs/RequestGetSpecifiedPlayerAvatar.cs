//请求指定排行榜玩家的头像
public class RequestGetSpecifiedPlayerAvatar : RequestMessage
{
    /// <summary>
    /// The avatar summary goes in field 1 and sex as a plain int in field 2.
    /// </summary>
    [BaseUtil.ProtoBuf(Index = 1)]
    public SimpleAvatarInfo simple_avatar;    ///< 玩家的简洁信息
    [BaseUtil.ProtoBuf(Index = 2)]
    public int sex;                           ///< 玩家的性别
}
