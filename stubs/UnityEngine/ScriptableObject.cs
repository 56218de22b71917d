// Stand-in for the Unity engine's ScriptableObject: only what the game's files call.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }
}
