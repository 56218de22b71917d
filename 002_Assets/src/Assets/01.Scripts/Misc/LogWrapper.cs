using UnityEngine;
using System.IO;

public class LogWrapper
{
    static StreamWriter mStreamWriter = null;

    static bool mIsDebugEnabled = false;
    public static bool isDebugEnabled
    {
        set
        {
            mIsDebugEnabled = value;
        }
    }

    static bool mIsFinal = true;

    public static void Init()
    {
        
    }

    public static void LogDebug(string info)
    {
        
    }

    public static void LogInfo(string info)
    {
        
    }

    public static void LogWarning(string info)
    {
        
    }

    public static void LogError(string info)
    {
        
    }

    public static void LogCritical(string info)
    {
        
    }

    public static void Exception(System.Exception exp)
    {
        
    }
}
