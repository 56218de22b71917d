// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        private Particle[] m_Particles = new Particle[0];

        public int maxParticles;

        public struct Particle
        {
            public float rotation;
        }

        // The live particles, copied into the array; their count.
        public int GetParticles(Particle[] particles)
        {
            int count = System.Math.Min(particles.Length, m_Particles.Length);
            System.Array.Copy(m_Particles, particles, count);
            return count;
        }

        public void SetParticles(Particle[] particles, int size)
        {
            m_Particles = new Particle[size];
            System.Array.Copy(particles, m_Particles, size);
        }
    }
}
