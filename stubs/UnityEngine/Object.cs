// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public partial class Object
    {
        // A destroyed component leaves its GameObject; a destroyed GameObject leaves the hierarchy.
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.transform.parent = null;
                return;
            }
            Component c = obj as Component;
            if (c != null && c.gameObject != null)
                c.gameObject.RemoveComponent(c);
        }
    }
}
