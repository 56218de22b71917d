// Stand-in for NGUI (the Unity UI library): only the members the game's files call.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    // NGUI looks for the UI camera that draws the given layer; the stand-in has no cameras.
    public static UICamera FindCameraForLayer(int layer)
    {
        return null;
    }
}
