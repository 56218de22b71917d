// Stand-in for the Unity engine: only the members the game's files call.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps each transform's parent link and child list; the position, rotation, scale and angle
    /// fields are plain values that nothing links, unlike Unity, where position and rotation follow
    /// the parent chain and localEulerAngles tracks localRotation.
    /// </summary>
    public class Transform : Component
    {
        private Transform m_Parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles = Vector3.zero;
        public Vector3 position = Vector3.zero;
        public Quaternion rotation = Quaternion.identity;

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

        public Transform root
        {
            get { return m_Parent == null ? this : m_Parent.root; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        // A child by name, or a descendant by a path of names separated by '/'; null if there is none.
        public Transform Find(string name)
        {
            Transform current = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current.children)
                {
                    if (child.gameObject != null && child.gameObject.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                    return null;
                current = next;
            }
            return current;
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
