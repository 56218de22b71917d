// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public static Vector2 zero { get { return new Vector2(0f, 0f); } }

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
