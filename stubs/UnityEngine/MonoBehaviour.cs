// Stand-in for the Unity engine: MonoBehaviour coroutines. The host steps them; nothing here runs them by itself.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class MonoBehaviour
    {
        private readonly List<IEnumerator> mCoroutines = new List<IEnumerator>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            mCoroutines.Add(routine);
            return new Coroutine();
        }
    }

    public class Coroutine
    {
    }
}
