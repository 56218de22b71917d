/*
 * Abstract camera node with apply and update hooks, each told whether the node is the start or end
 * of a move.
 */
using UnityEngine;

public abstract class CameraNode
{
    public abstract void ApplyNode(Transform camera_trans, CameraNode.Usage usage);

    public abstract void UpdateNode(Transform camera_trans, CameraNode.Usage usage);

    // 节点是摄像机移动的起点还是终点
    public enum Usage
    {
        From,
        To,
    }
}
