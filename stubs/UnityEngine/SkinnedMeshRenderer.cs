// Stand-in for the Unity engine's SkinnedMeshRenderer: only what the game's files call.
namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
    }
}
