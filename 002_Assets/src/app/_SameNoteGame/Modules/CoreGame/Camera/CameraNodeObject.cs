/*
 * Camera node that pins the camera to a GameObject, copying both its world position and its
 * rotation each time it is applied or updated.
 */
using UnityEngine;

public class CameraNodeObject : CameraNode
{
    private GameObject m_object;

    public CameraNodeObject(GameObject obj)
    {
        m_object = obj;
    }

    public override void ApplyNode(Transform camera_trans, CameraNode.Usage usage)
    {
        camera_trans.position = m_object.transform.position;
        camera_trans.rotation = m_object.transform.rotation;
    }

    // 物体会动, 每帧跟上
    public override void UpdateNode(Transform camera_trans, CameraNode.Usage usage)
    {
        ApplyNode(camera_trans, usage);
    }
}
