// 传说服装各职业的展示音效
public class LegendaryClothSoundMap
{
    /// <summary>
    /// Unassigned fields default to the first SOUND member, UICLICK.
    /// </summary>
    public SOUND ZHangeOneShow;     // 战士
    public SOUND ZHangeTwoShow;     // 弓箭手
    public SOUND ZHangeThreeShow;   // 法师
}
