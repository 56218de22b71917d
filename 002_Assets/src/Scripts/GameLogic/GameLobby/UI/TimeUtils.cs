/*
 * Reads the current UTC time as whole Unix seconds, dropping the fraction.
 */
using System;

public static class TimeUtils
{
    // 当前时间戳: 从1970-01-01(UTC)起的秒数
    public static long GetTimeStamp()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }
}
