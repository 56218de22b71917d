using UnityEngine;

public class CameraPoint : CameraNode
{
    public CameraPoint()
    {
    }

    public Vector3 position
    {
        set
        {
        }
    }

    public override void ApplyNode(Transform camera_trans, CameraNode.Usage usage)
    {
    }

    public void DragToPoint(Vector3 to)
    {
    }

    public override void UpdateNode(Transform camera_trans, CameraNode.Usage usage)
    {
    }
}
