// Stand-in for the Unity engine's Component: only what the game's files call.
namespace UnityEngine
{
    public partial class Component
    {
        public Transform transform
        {
            get { return gameObject == null ? null : gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject == null ? null : gameObject.GetComponent<T>();
        }
    }
}
