// Stand-in for NGUI (the Unity UI library): only the members the game's files call.
using UnityEngine;

public class TweenScale : UITweener
{
}
