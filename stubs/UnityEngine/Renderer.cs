// Stand-in for the Unity engine's Renderer: only what the game's files call.
namespace UnityEngine
{
    public partial class Renderer
    {
        public bool enabled = true;
    }
}
