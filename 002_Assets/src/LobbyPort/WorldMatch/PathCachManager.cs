// 下载资源的本地路径缓存
public static class PathCachManager
{
    public static void ClearCache()
    {
        // Clears Unity's whole Caching store for this app at once.
        UnityEngine.Caching.CleanCache();
    }
}
