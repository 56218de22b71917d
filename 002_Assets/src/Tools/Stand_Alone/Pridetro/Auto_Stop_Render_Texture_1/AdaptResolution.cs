using UnityEngine;

public class AdaptResolution : MonoBehaviour
{
    public Camera PlayerCamera;
    public Camera[] AdaptCameras;

    private void Start()
    {
    }
}
