/*
 * Particle-system component that spins live particles on every LateUpdate.
 */
using UnityEngine;

namespace IxteTra
{
    [System.Serializable]
    [AddComponentMenu("ZALROVIA/特效节点/效果器/旋转运动效果器")]
    public class EffTwistAffector : MonoBehaviour
    {
        public float MinAngle;
        public float MaxAngle;
        public bool ClockWist;
        protected ParticleSystem.Particle[] mParticles;

        // 每个粒子每秒转 MinAngle 到 MaxAngle 度, ClockWist 时顺时针
        void LateUpdate()
        {
            ParticleSystem ps = GetComponent<ParticleSystem>();
            // The particle buffer grows only when it is smaller than maxParticles and is otherwise
            // reused.
            if (mParticles == null || mParticles.Length < ps.maxParticles)
            {
                mParticles = new ParticleSystem.Particle[ps.maxParticles];
            }
            int count = ps.GetParticles(mParticles);
            for (int i = 0; i < count; i++)
            {
                // Each particle gets a fresh random speed every frame: 90 to 180 degrees per
                // second at a deltaTime of 0.02 gives 1.8 to 3.6 degrees, negated when ClockWist
                // is set.
                float angle = Random.Range(MinAngle, MaxAngle) * Time.deltaTime;
                mParticles[i].rotation += ClockWist ? -angle : angle;
            }
            ps.SetParticles(mParticles, count);
        }
    }
}
