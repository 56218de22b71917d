// Stand-in for the Unity engine: a texture cameras draw into (nothing is drawn here).
namespace UnityEngine
{
    public class RenderTexture : Texture
    {
        // The render target ReadPixels reads from; null is the screen.
        public static RenderTexture active;

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }
    }
}
