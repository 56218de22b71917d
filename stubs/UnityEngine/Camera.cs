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

        // Where Render draws; null is the screen.
        public RenderTexture targetTexture;

        // Unity draws the camera's view now; there is no rendering here.
        public void Render()
        {
        }
    }
}
