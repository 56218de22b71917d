using UnityEngine;

public abstract class CameraNode
{
    public abstract void ApplyNode(Transform camera_trans, CameraNode.Usage usage);

    public abstract void UpdateNode(Transform camera_trans, CameraNode.Usage usage);

    public enum Usage
    {
    }
}
