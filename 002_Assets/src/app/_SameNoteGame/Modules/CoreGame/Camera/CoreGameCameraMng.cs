using System.Collections.Generic;
using UnityEngine;

public class CoreGameCameraMng : CoreGameComponent
{
    protected CoreGameCamera m_CoreCamera;
    protected CameraPoint m_ChasingPoint;
    protected Dictionary<CameraType, string> m_CameraIndex;
    private List<CoreCamera> m_CameraSeq;
    protected bool m_UseCameraSeq;
    protected string m_CameraAfterCurExceed;
    private int m_CameraSeqIndex;

    public CoreGameCameraMng(CoreGame game)
    {
    }

    public void ActivateCamera(CameraType camera)
    {
    }

    public void AddCamera(string name, CoreCamera camera)
    {
    }

    public void AddCamerToSeq(CoreCamera camera)
    {
    }

    public void ClearCameraSeq()
    {
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
    }

    public void Pause()
    {
    }

    public void StartCameraSeq()
    {
    }

    public void StopCameraSeq()
    {
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
    }
}
