// 角色缓存的用处
public enum ActorCacheType
{
    /// <summary>
    /// Only member, value 0, so a default ActorCacheType is this one.
    /// </summary>
    ACTOR_UI,           // 界面中展示的角色
}
