// 职业
public enum CHAC_TYPE
{
    /// <summary>
    /// Values follow declaration order, 0, 1 and 2, so reordering renumbers them.
    /// </summary>
    CHAC_ZHANSHI,           // 战士
    CHAC_GONGJIANSHOU,      // 弓箭手
    CHAC_FASHI,             // 法师
}
