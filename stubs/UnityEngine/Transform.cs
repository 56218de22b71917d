// Stand-in for the Unity engine: only the members the game's files call.
using System.Collections.Generic;

namespace UnityEngine
{
    // Position and place in the hierarchy of a GameObject; nothing is computed from them.
    public class Transform : Component
    {
        private Transform m_Parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                if (m_Parent != null)
                    m_Parent.children.Remove(this);
                m_Parent = value;
                if (m_Parent != null)
                    m_Parent.children.Add(this);
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        // The direct child whose GameObject has this name, or null.
        public Transform FindChild(string name)
        {
            foreach (Transform child in children)
            {
                if (child.gameObject != null && child.gameObject.name == name)
                    return child;
            }
            return null;
        }
    }
}
