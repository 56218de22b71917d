using UnityEngine;

// 提示信息浮窗
public class InfoToast : MonoBehaviour
{
}
