/*
 * Moves Camera.main between a start node and an optional end node. ActivateCamera takes the main
 * camera, resets the timer, snaps to the start node and applies the field of view. UpdateCamera
 * advances the timer, and LateUpdateCamera makes the camera follow the start node until a timed
 * camera's time is up, then the end node. A camera that never got SetTime never finishes, so it
 * keeps following the start node.
 */
using UnityEngine;

public class CoreCamera
{
    private CameraNode m_from;
    private CameraNode m_to;
    private GameObject m_main_camera;
    private CoreGameAnimation m_ani;
    private float m_fov;
    private bool m_IsUseTime;
    private int m_Time;
    private int m_CountTime;
    private bool m_IsPause;

    public CoreCamera(CameraNode from, CameraNode to, float fieldofview)
    {
        m_from = from;
        m_to = to;
        m_fov = fieldofview;
    }

    /// <summary>
    /// A GameObject end point is wrapped in a CameraNodeObject; the animation serves as the start
    /// node and is also kept in m_ani.
    /// </summary>
    public CoreCamera(CoreGameAnimation from, GameObject to, float fieldofview)
    {
        m_ani = from;
        m_from = from;
        m_to = new CameraNodeObject(to);
        m_fov = fieldofview;
    }

    public CoreCamera(CoreGameAnimation from, CameraNode to, float fieldofview)
    {
        m_ani = from;
        m_from = from;
        m_to = to;
        m_fov = fieldofview;
    }

    public CoreCamera(CoreGameAnimation from, CoreGameAnimation to, float fieldofview)
    {
        m_ani = from;
        m_from = from;
        m_to = to;
        m_fov = fieldofview;
    }

    public CoreCamera(GameObject from, GameObject to, float fieldofview)
    {
        m_from = new CameraNodeObject(from);
        m_to = new CameraNodeObject(to);
        m_fov = fieldofview;
    }

    /// <summary>
    /// With no end node m_to stays null, so LateUpdateCamera always follows the start node.
    /// </summary>
    public CoreCamera(CoreGameAnimation from, float fieldofview)
    {
        m_ani = from;
        m_from = from;
        m_fov = fieldofview;
    }

    // 定时的摄像机到时间后停在终点
    public bool IsFinished { get { return m_IsUseTime && m_CountTime >= m_Time; } }

    public void ActivateCamera()
    {
        // The camera must be stored before fov is set, because the setter only reaches a camera
        // that is already stored; resetting the count makes a reactivated camera time from zero
        // again.
        SetMainCamera();
        m_CountTime = 0;
        m_from.ApplyNode(m_main_camera.transform, CameraNode.Usage.From);
        fov = m_fov;
    }

    // 未到时间跟着起点, 到时间后跟着终点
    public void LateUpdateCamera(int dtms)
    {
        if (m_to != null && IsFinished)
            m_to.UpdateNode(m_main_camera.transform, CameraNode.Usage.To);
        else
            m_from.UpdateNode(m_main_camera.transform, CameraNode.Usage.From);
    }

    public void Pause()
    {
        m_IsPause = true;
    }

    public void Resume()
    {
        m_IsPause = false;
    }

    private void SetMainCamera()
    {
        m_main_camera = Camera.main.gameObject;
    }

    public void SetTime(int ms)
    {
        // Example: after SetTime(2000), updates of 16 ms finish the camera on the 125th
        // UpdateCamera, when the count reaches 2000.
        m_Time = ms;
        m_IsUseTime = true;
    }

    public void UpdateCamera(int dtms)
    {
        // Time does not advance while paused or on an untimed camera.
        if (m_IsUseTime && !m_IsPause)
            m_CountTime += dtms;
    }

    public float fov
    {
        set
        {
            m_fov = value;
            if (m_main_camera != null)
                m_main_camera.GetComponent<Camera>().fieldOfView = value;
        }
    }
}
