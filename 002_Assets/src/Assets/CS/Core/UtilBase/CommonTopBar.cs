using UnityEngine;

// 大厅窗口通用顶栏
public class CommonTopBar : MonoBehaviour
{
}
