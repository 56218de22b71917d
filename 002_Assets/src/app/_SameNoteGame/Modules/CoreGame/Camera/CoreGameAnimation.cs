/*
 * Passes its GameObject to the CameraNodeObject constructor and adds nothing of its own.
 */
using UnityEngine;

// 带动画的物体, 摄像机跟着它动
public class CoreGameAnimation : CameraNodeObject
{
    public CoreGameAnimation(GameObject obj)
        : base(obj)
    {
    }
}
