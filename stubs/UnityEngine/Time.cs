// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public static partial class Time
    {
        // Seconds since the game started; set by whoever plays the host before each Update.
        public static float time;
    }
}
