using UnityEngine;

// 开始游戏前被邀请一起玩的玩家
public class InvitedSrc : MonoBehaviour
{
}
