// Stand-in for the Unity engine: the GameObject members the game's files call beyond those in Textures.cs.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class GameObject
    {
        private Transform m_Transform;
        private bool m_Active = true;

        public int layer;

        public GameObject()
        {
        }

        // Every GameObject has a Transform, made with it on first use.
        public Transform transform
        {
            get
            {
                if (m_Transform == null)
                    m_Transform = AddComponent<Transform>();
                return m_Transform;
            }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return m_Active; }
        }

        public void SetActive(bool value)
        {
            m_Active = value;
        }

        // The components of type T of this object and of every object below it.
        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            List<T> found = new List<T>();
            CollectComponents(transform, found);
            return found.ToArray();
        }

        private static void CollectComponents<T>(Transform node, List<T> found) where T : Component
        {
            foreach (Component c in node.gameObject.m_Components)
            {
                T t = c as T;
                if (t != null)
                    found.Add(t);
            }
            for (int i = 0; i < node.childCount; i++)
                CollectComponents(node.GetChild(i), found);
        }

        internal void RemoveComponent(Component component)
        {
            m_Components.Remove(component);
        }
    }
}
