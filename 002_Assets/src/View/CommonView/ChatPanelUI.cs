using UnityEngine;

// 名片上的私聊页
public class ChatPanelUI : MonoBehaviour
{
}
