// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public float volume = 1;

        public void Play()
        {
        }
    }
}
