// Stand-in for the Unity engine: a camera (no rendering).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float depth;
        public float aspect;
        public float fieldOfView = 60f;

        // The camera that draws the scene; set by whoever plays the host.
        public static Camera main;
    }
}
