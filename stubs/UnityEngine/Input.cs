// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        Escape,
    }

    public static class Input
    {
        // The key pressed this frame; set by whoever plays the host.
        public static KeyCode keyDown = KeyCode.None;

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }
}
