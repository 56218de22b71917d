/*
 * Camera node for a fixed world point that sets only the camera's position and leaves its rotation
 * as it was; the point starts at the origin and is moved by the setter or by DragToPoint.
 */
using UnityEngine;

public class CameraPoint : CameraNode
{
    private Vector3 m_position;

    public CameraPoint()
    {
        m_position = Vector3.zero;
    }

    public Vector3 position
    {
        set
        {
            m_position = value;
        }
    }

    public override void ApplyNode(Transform camera_trans, CameraNode.Usage usage)
    {
        camera_trans.position = m_position;
    }

    public void DragToPoint(Vector3 to)
    {
        m_position = to;
    }

    public override void UpdateNode(Transform camera_trans, CameraNode.Usage usage)
    {
        ApplyNode(camera_trans, usage);
    }
}
