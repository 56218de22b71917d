// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public static class Mathf
    {
        public static int Min(int a, int b)
        {
            return a < b ? a : b;
        }

        public static float Ceil(float f)
        {
            return (float)System.Math.Ceiling(f);
        }
    }
}
