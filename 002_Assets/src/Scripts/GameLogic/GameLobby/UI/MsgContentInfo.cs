// 聊天内容中的一段
public class MsgContentInfo
{
    public int mType;               // MSG_TYPE
    /// <summary>
    /// The segment's text; its kind is given by mType.
    /// </summary>
    public string mText;
}
