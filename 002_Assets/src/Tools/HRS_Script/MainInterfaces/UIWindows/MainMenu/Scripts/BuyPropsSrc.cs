using UnityEngine;

// 开始游戏前的道具购买栏
public class BuyPropsSrc : MonoBehaviour
{
}
