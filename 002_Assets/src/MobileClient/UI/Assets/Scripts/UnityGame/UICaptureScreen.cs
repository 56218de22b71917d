/*
 * Keeps one shared component: the first read of Instance creates a new game object named
 * UICaptureScreen and adds the component to it, and showBG then activates that object.
 */
using UnityEngine;

public class UICaptureScreen : MonoBehaviour
{
    static UICaptureScreen sInstance = null;

    public static UICaptureScreen Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new GameObject("UICaptureScreen").AddComponent<UICaptureScreen>();
            }
            return sInstance;
        }
    }

    public void showBG()
    {
        gameObject.SetActive(true);
    }
}
