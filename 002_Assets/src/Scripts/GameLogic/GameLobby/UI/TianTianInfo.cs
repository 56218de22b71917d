// 天天玩法中一个玩家的信息
public class TianTianInfo
{
    /// <summary>
    /// The player's avatar data, the same AvatarInfo type as a role's avt.
    /// </summary>
    public AvatarInfo mAvatar;
    public int mClothRank;          // 穿着服装的星级
}
