// Stand-in for the Unity engine's AnimationClip: only what the game's files call.
namespace UnityEngine
{
    public class AnimationClip : Object
    {
    }
}
