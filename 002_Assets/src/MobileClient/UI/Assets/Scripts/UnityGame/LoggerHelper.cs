/*
 * Passes warning and error text straight to Unity's Debug log, adding nothing.
 */
using UnityEngine;

public static class LoggerHelper
{
    public static void Warning(string msg)
    {
        Debug.LogWarning(msg);
    }

    public static void Error(string msg)
    {
        Debug.LogError(msg);
    }
}
