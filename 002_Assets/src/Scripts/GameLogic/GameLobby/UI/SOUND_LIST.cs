// 音效列表
public enum SOUND_LIST
{
    /// <summary>
    /// The only member, so default(SOUND_LIST) is this value.
    /// </summary>
    SOUND_GAMESHOW,         // 展示
}
