// Stand-in for the Unity engine: a camera (no rendering).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float depth;
        public float fieldOfView = 60f;
    }
}
