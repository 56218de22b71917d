// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public static partial class Random
    {
        private static readonly System.Random s_Random = new System.Random();

        // A float in [min, max], as Unity's Random.Range(float, float).
        public static float Range(float min, float max)
        {
            // NextDouble stays below 1, so max never comes back, unlike Unity.
            return min + (float)s_Random.NextDouble() * (max - min);
        }

        // An int in [min, max), as Unity's Random.Range(int, int); min when max <= min.
        public static int Range(int min, int max)
        {
            return max <= min ? min : s_Random.Next(min, max);
        }
    }
}
