// Stand-in for NGUI (the Unity UI library): only the members the game's files call.
using System.Collections.Generic;
using UnityEngine;

public class UITweener : MonoBehaviour
{
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    // NGUI animates towards the end (or the start) here; the plain tween only turns itself on.
    public void Play(bool forward)
    {
        enabled = true;
    }

    // NGUI puts the tween back at its start here; the plain tween has nothing to put back.
    public void ResetToBeginning()
    {
    }
}
