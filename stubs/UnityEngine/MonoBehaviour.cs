// Stand-in for the Unity engine: only the members the game's files call.
using System.Collections;

namespace UnityEngine
{
    public partial class MonoBehaviour
    {
        // As in Unity, the routine runs at once up to its first yield; nothing here resumes it.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            routine.MoveNext();
            return new Coroutine();
        }
    }
}
