// Stand-in for NGUI (the Unity UI library): only the members the game's files call.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public bool isSelected;
    public string value;
    public string text;
}
