/*
 * Forwards error messages unchanged to Unity's Debug.LogError.
 */
using UnityEngine;

namespace IxteTra
{
    // 调试输出
    public class DebugConsole
    {
        public static void LogError(string message)
        {
            Debug.LogError(message);
        }
    }
}
