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

    public CoreCamera(CameraNode from, CameraNode to, float fieldofview)
    {
    }

    public CoreCamera(CoreGameAnimation from, GameObject to, float fieldofview)
    {
    }

    public CoreCamera(CoreGameAnimation from, CameraNode to, float fieldofview)
    {
    }

    public CoreCamera(CoreGameAnimation from, CoreGameAnimation to, float fieldofview)
    {
    }

    public CoreCamera(GameObject from, GameObject to, float fieldofview)
    {
    }

    public CoreCamera(CoreGameAnimation from, float fieldofview)
    {
    }

    public void ActivateCamera()
    {
    }

    public void LateUpdateCamera(int dtms)
    {
    }

    public void Pause()
    {
    }

    private void SetMainCamera()
    {
    }

    public void SetTime(int ms)
    {
    }

    public void UpdateCamera(int dtms)
    {
    }

    public float fov
    {
        set
        {
        }
    }
}
