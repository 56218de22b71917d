using UnityEngine;

// 聊天列表中的一条
public class ChatContentItem : MonoBehaviour
{
    private ChatContentInfo mInfo;

    public void Set(ChatContentInfo info)
    {
        mInfo = info;
    }

    public void Clear()
    {
        mInfo = null;
    }
}
