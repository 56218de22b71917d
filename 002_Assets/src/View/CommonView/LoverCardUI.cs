using UnityEngine;

// 名片上的情侣/伴侣卡片
public class LoverCardUI : MonoBehaviour
{
}
