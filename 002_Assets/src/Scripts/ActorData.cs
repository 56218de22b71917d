// 角色的数据: 可做的动作, 在界面中的位置
public class ActorData
{
    /// <summary>
    /// Null until assigned. Each entry is one CharacterAction.
    /// </summary>
    public CharacterAction[] Actions;
    public int UIlayerPos;
}
