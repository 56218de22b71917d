// Stand-in for the Unity engine's AnimationState: only what the game's files call.
namespace UnityEngine
{
    public class AnimationState
    {
        public bool enabled;
        public float speed = 1f;
        public float normalizedTime;
        public float normalizedSpeed;
        public float weight;
        public int layer;
        public string name;
        public AnimationClip clip;
    }
}
