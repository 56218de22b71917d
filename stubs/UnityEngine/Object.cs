// Stand-in for the Unity engine's Object: instantiating and destroying, and the "exists" test.
namespace UnityEngine
{
    public partial class Object
    {
        // A copy of the original; a GameObject's copy is a new object of the same name ("(Clone)") placed at
        // the position, without the original's components (a plain stand-in has no prefab to copy them from).
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject go = original as GameObject;
            if (go == null)
                return (Object)original.MemberwiseClone();

            GameObject copy = new GameObject(go.name + "(Clone)");
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            return copy;
        }

        // A GameObject leaves the hierarchy; a component leaves its GameObject.
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.transform.parent = null;
                return;
            }

            Component component = obj as Component;
            if (component != null && component.gameObject != null)
                component.gameObject.RemoveComponent(component);
        }

        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null);
        }
    }
}
