// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public static class Application
    {
        // Frames per second the game asks for; -1 (Unity's default) leaves it to the platform.
        public static int targetFrameRate = -1;

        public static void Quit()
        {
            System.Environment.Exit(0);
        }
    }
}
