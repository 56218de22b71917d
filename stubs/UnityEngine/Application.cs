// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public static class Application
    {
        // Frames per second the game asks for; -1 (Unity's default) leaves it to the platform.
        public static int targetFrameRate = -1;

        // The folder where the game may write its files.
        public static string persistentDataPath = System.IO.Path.GetTempPath();

        public static void Quit()
        {
            System.Environment.Exit(0);
        }

        // The platform opens the address in the browser; here nothing is opened.
        public static void OpenURL(string url)
        {
        }
    }
}
