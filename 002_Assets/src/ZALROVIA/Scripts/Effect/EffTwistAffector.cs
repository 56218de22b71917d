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

        void LateUpdate()
        {
        }
    }
}
