// Stand-in for the Unity engine: the screen's size in pixels (a landscape phone screen unless the host sets another).
namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 1136;
        public static int height = 640;
    }
}
