/*
 * List row component that puts a chat entry's Text into its label; Clear empties the label.
 */
using UnityEngine;

// 聊天列表中的一条
public class ChatContentItem : MonoBehaviour
{
    public UILabel mText;

    public void Set(ChatContentInfo info)
    {
        mText.text = info.Text;
    }

    public void Clear()
    {
        mText.text = "";
    }
}
