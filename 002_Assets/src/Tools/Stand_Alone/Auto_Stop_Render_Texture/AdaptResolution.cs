/*
 * Copies the player camera's aspect ratio to each listed camera once at start, so later changes to
 * that aspect are not followed.
 */
using UnityEngine;

public class AdaptResolution : MonoBehaviour
{
    public Camera PlayerCamera;
    public Camera[] AdaptCameras;

    // 各相机按玩家相机的宽高比
    private void Start()
    {
        foreach (Camera cam in AdaptCameras)
        {
            cam.aspect = PlayerCamera.aspect;
        }
    }
}
