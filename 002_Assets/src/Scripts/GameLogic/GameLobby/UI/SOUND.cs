// 音效
public enum SOUND
{
    /// <summary>
    /// Values count from 0 in declaration order; inserting a member shifts every later value.
    /// </summary>
    UICLICK,                // 界面点击
    CHARATORSHOW,           // 人物展示
    CHARATORSHOW_01,        // 人物展示: 战士
    CHARATORSHOW_02,        // 人物展示: 弓箭手
    CHARATORSHOW_03,        // 人物展示: 法师
}
