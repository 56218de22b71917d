// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
        public Transform rootBone;
        public Transform[] bones = new Transform[0];
    }
}
