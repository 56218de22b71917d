//请求指定情侣排行榜玩家的头像
public class RequestGetSpecifiedLoverAvatar : RequestMessage
{
    /// <summary>
    /// Both players go as SimpleAvatarInfo, the male one in field 1 and the female one in field 2.
    /// </summary>
    [BaseUtil.ProtoBuf(Index = 1)]
    public SimpleAvatarInfo male_avt; 		///< 男玩家信息
    [BaseUtil.ProtoBuf(Index = 2)]
    public SimpleAvatarInfo female_avt;     ///< 女玩家信息
}
