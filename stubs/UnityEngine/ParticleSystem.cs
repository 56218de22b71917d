// Stand-in for the Unity engine's ParticleSystem: only what the game's files call.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public struct Particle
        {
        }
    }
}
