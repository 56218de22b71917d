// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public sealed partial class GameObject
    {
        private Transform m_Transform;
        private bool m_Active = true;

        public int layer;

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
    }
}
