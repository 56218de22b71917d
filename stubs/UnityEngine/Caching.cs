// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public static class Caching
    {
        // Unity deletes the downloaded bundles it cached here; the stand-in caches none.
        public static bool CleanCache()
        {
            return true;
        }
    }
}
