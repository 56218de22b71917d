// 角色的一个动作
public class CharacterAction
{
    public string Name;
    /// <summary>
    /// The ClothAct category of the action; ACT_COMMON is the only one defined.
    /// </summary>
    public ClothAct Type;
    public bool IsSingleAction;     // 单人动作
}
