// Stand-in for the Unity engine: the GameObject members the game's files call beyond those in Textures.cs.
namespace UnityEngine
{
    public sealed partial class GameObject
    {
        private bool m_Active = true;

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
