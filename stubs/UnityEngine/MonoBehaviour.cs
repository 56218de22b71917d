// Stand-in for the Unity engine: only the members the game's files call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class MonoBehaviour
    {
        private readonly List<IEnumerator> m_Coroutines = new List<IEnumerator>();

        // As in Unity, the routine runs at once up to its first yield; the rest is kept for whoever plays the host.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                m_Coroutines.Add(routine);
            return new Coroutine();
        }
    }
}
