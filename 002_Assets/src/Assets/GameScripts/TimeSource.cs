/*
 * A component whose constructor, Start and Update are empty, so it does no per-frame work.
 */
using UnityEngine;

public class TimeSource : MonoBehaviour
{
    public TimeSource()
    {
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
