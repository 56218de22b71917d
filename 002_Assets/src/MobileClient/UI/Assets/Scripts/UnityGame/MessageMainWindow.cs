/*
 * Component with no behaviour; it only declares an empty ToggleTagsState enum.
 */
using UnityEngine;

public class MessageMainWindow : MonoBehaviour
{
    public enum ToggleTagsState
    {
    }
}
