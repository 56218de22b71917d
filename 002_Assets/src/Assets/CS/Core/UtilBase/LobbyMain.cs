using UnityEngine;

// 大厅主界面：各大厅窗口的根
public class LobbyMain : MonoBehaviour
{
}
