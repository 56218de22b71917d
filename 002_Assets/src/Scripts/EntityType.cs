// 实体类型
public enum EntityType
{
    /// <summary>
    /// Only member, value 0, so a default EntityType is this one.
    /// </summary>
    ENTITY_TYPE_LOCALPLAYER,        // 本地玩家
}
