using UnityEngine;

// 聊天列表中的一条
public class ChatContentItem : MonoBehaviour
{
    private ChatContentInfo mInfo;

    public UILabel mText;

    public void Set(ChatContentInfo info)
    {
        mInfo = info;
        mText.text = info.Text;
    }

    public void Clear()
    {
        mInfo = null;
    }
}
