// Stand-in for the Unity engine's Animation component: clip states by name, no playback.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();

        public bool playAutomatically = true;
        public AnimationClip clip;

        // The state of the clip of that name, or null when the component has no such clip (as in Unity).
        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                return m_States.TryGetValue(name, out state) ? state : null;
            }
        }

        // The clip becomes the state of that name (as in Unity).
        public void AddClip(AnimationClip clip, string newName)
        {
            m_States[newName] = new AnimationState { name = newName, clip = clip };
        }

        public bool Play(string animation)
        {
            AnimationState state = this[animation];
            if (state == null)
                return false;
            state.enabled = true;
            state.weight = 1f;
            return true;
        }

        public void Blend(string animation, float targetWeight)
        {
            AnimationState state = this[animation];
            if (state == null)
                return;
            state.enabled = true;
            state.weight = targetWeight;
        }

        public void Stop()
        {
            foreach (AnimationState state in m_States.Values)
            {
                state.enabled = false;
                state.normalizedTime = 0f;
            }
        }
    }
}
