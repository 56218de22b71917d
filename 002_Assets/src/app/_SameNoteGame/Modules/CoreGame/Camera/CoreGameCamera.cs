/*
 * Holds cameras by name; Activate records the given camera as Current and activates it, without
 * touching the previous Current.
 */
using System.Collections.Generic;

// 按名字登记的摄像机, 以及正在用的那个
public class CoreGameCamera
{
    public Dictionary<string, CoreCamera> Cameras = new Dictionary<string, CoreCamera>();
    public CoreCamera Current;

    public void Activate(CoreCamera camera)
    {
        Current = camera;
        camera.ActivateCamera();
    }
}
