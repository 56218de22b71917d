// Stand-in for the Unity engine's Camera: only what the game's files call.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
    }
}
