using UnityEngine;

// 情侣两人的3D角色展示
public class LoverActorManager : MonoBehaviour
{
}
