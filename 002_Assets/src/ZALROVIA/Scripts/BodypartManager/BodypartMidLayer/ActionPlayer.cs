/*
 * Plays named animation clips on a figure's Animation component, using the channel number as the
 * clip's layer. Initialize must run first to fetch the component, and Release stops playback and
 * drops every reference. PlayAction records the last played state and its channel.
 */
using UnityEngine;

namespace IxteTra
{
    public class ActionPlayer
    {
        private const string ROOT_ACTION_NAME_POSTFIX = ".root";
        private const string ROOT_HEIGHT_NAME_POSTFIX = ".high";
        public const int ACTION_LAYER_NONE = -1;

        private GameObject m_figInstance;
        private Animation m_animComponent;
        private AnimationState m_dominatingAction;  //主动作
        private AnimationState m_currentRootMotion;
        private AnimationState m_currentRootHeight;
        private bool m_paused;              //工作状态
        private int m_lastActionLayer;

        public float DominatingActionSpeed
        {
            set { m_dominatingAction.speed = value; }
        }

        public ActionPlayer() 
        {
            m_lastActionLayer = ACTION_LAYER_NONE;
        }
        
        /// <summary>
        /// Turns off playAutomatically so nothing plays until PlayAction; a figure without an
        /// Animation component leaves m_animComponent null, and later PlayAction calls then have no
        /// component to use.
        /// </summary>
        public void Initialize(GameObject figInstance)
        { 
            m_figInstance = figInstance;
            m_animComponent = m_figInstance.GetComponent<Animation>();
            if (m_animComponent != null)
            {
                m_animComponent.playAutomatically = false;
            }
            else
                DebugConsole.LogError("Animation LOST!");
        
        }

        public void Release()
        {
            if (m_animComponent != null)
                m_animComponent.Stop();
            m_animComponent = null;
            m_figInstance = null;
            m_dominatingAction = null;
            m_currentRootMotion = null;
            m_currentRootHeight = null;
            m_lastActionLayer = ACTION_LAYER_NONE;
        }
        // 在通道(动画层)channel上播放动作
        public void PlayAction(string actionName, int channel)
        {
            AnimationState state = m_animComponent[actionName];
            // 动作的序列已在本地: 动作加到角色的动画上
            if (state == null && GameWorld.Instance.m_ActionMng != null && GameWorld.Instance.m_ActionMng.GetActionSeq(actionName) != null)
            {
                // The added clip is an empty AnimationClip; it only gives the name a state, so
                // that the layer setting and Play below have something to act on.
                m_animComponent.AddClip(new AnimationClip(), actionName);
                state = m_animComponent[actionName];
            }
            if (state == null)
            {
                DebugConsole.LogError("Action LOST! " + actionName);
                return;
            }
            state.layer = channel;
            // Animation.Play with its default mode stops the other clips in the same layer.
            m_animComponent.Play(actionName);
            m_dominatingAction = state;
            m_lastActionLayer = channel;
        }

        public void RewindAnimation(string actionName)
        {
            AnimationState state = m_animComponent[actionName];
            state.normalizedTime = 0.0f;
        }
        
        public void Pause()
        {
            m_paused = true;
        }

        public void Resume()
        {
            m_paused = false;
        }

        public void StopAllActions()
        {
            m_animComponent.Stop();
        }
    }
}
