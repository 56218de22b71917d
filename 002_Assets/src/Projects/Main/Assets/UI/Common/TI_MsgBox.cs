using UnityEngine;

// 另一种提示框：OnClose 在 MessageBox 没有显示时关掉它
public class TI_MsgBox : MonoBehaviour
{
	public static bool VisibleStatus = false;

	public static void OnClose()
	{
		VisibleStatus = false;
	}
}
