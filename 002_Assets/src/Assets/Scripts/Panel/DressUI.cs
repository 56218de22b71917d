/*
 * MonoBehaviour holding only a nested state enum with no values.
 */
using UnityEngine;

public class DressUI : MonoBehaviour
{
    public enum DressUIState
    {
    }
}
