/*
 * Static logging front end in which each level writes to the Unity console and also appends a
 * tagged line to a file once Init has opened a writer. Debug output is dropped unless
 * isDebugEnabled has been set true. Init opens log.txt only when mIsFinal is false and no writer
 * exists yet, so repeated calls reuse one writer.
 */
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
        // 非正式版本同时写日志文件
        if (!mIsFinal && mStreamWriter == null)
        {
            // Opens in append mode and flushes after each write, so lines from earlier runs are
            // kept and each new line reaches the file at once.
            mStreamWriter = new StreamWriter("log.txt", true);
            mStreamWriter.AutoFlush = true;
        }
    }

    public static void LogDebug(string info)
    {
        if (!mIsDebugEnabled)
            return;
        Debug.Log(info);
        if (mStreamWriter != null)
            mStreamWriter.WriteLine("[DEBUG] " + info);
    }

    public static void LogInfo(string info)
    {
        Debug.Log(info);
        if (mStreamWriter != null)
            mStreamWriter.WriteLine("[INFO] " + info);
    }

    public static void LogWarning(string info)
    {
        Debug.LogWarning(info);
        if (mStreamWriter != null)
            mStreamWriter.WriteLine("[WARNING] " + info);
    }

    public static void LogError(string info)
    {
        Debug.LogError(info);
        if (mStreamWriter != null)
            mStreamWriter.WriteLine("[ERROR] " + info);
    }

    public static void LogCritical(string info)
    {
        Debug.LogError(info);
        if (mStreamWriter != null)
            mStreamWriter.WriteLine("[CRITICAL] " + info);
    }

    public static void Exception(System.Exception exp)
    {
        Debug.LogError(exp);
        if (mStreamWriter != null)
            mStreamWriter.WriteLine("[EXCEPTION] " + exp);
    }
}
