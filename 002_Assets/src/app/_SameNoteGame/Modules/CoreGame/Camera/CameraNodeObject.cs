using UnityEngine;

public class CameraNodeObject : CameraNode
{
    private GameObject m_object;

    public CameraNodeObject(GameObject obj)
    {
    }

    public override void ApplyNode(Transform camera_trans, CameraNode.Usage usage)
    {
    }

    public override void UpdateNode(Transform camera_trans, CameraNode.Usage usage)
    {
    }
}
