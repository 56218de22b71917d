// Stand-in for the Unity engine's Mesh: only what the game's files call.
namespace UnityEngine
{
    public class Mesh : Object
    {
    }
}
