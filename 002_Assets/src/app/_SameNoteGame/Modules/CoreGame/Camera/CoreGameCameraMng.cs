/*
 * Holds a game's named cameras and switches between them, either one at a time by CameraType or as
 * a timed sequence. UpdateComponent advances the current camera's timer. While a sequence runs, it
 * activates the next camera once the current one finishes. After the last camera, StopCameraSeq
 * switches to the camera named by m_CameraAfterCurExceed, if one is set. LateUpdateComponent lets
 * the current camera move.
 */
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
        m_CoreCamera = new CoreGameCamera();
        m_ChasingPoint = new CameraPoint();
        m_CameraIndex = new Dictionary<CameraType, string>();
        m_CameraSeq = new List<CoreCamera>();
    }

    public void ActivateCamera(CameraType camera)
    {
        // The type maps to a name and the name maps to a camera; an unregistered type or name
        // throws KeyNotFoundException.
        m_CoreCamera.Activate(m_CoreCamera.Cameras[m_CameraIndex[camera]]);
    }

    public void AddCamera(string name, CoreCamera camera)
    {
        m_CoreCamera.Cameras[name] = camera;
    }

    public void AddCamerToSeq(CoreCamera camera)
    {
        m_CameraSeq.Add(camera);
    }

    public void ClearCameraSeq()
    {
        m_CameraSeq.Clear();
        m_CameraSeqIndex = 0;
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
        if (m_CoreCamera.Current != null)
            m_CoreCamera.Current.LateUpdateCamera(dtms);
    }

    public void Pause()
    {
        if (m_CoreCamera.Current != null)
            m_CoreCamera.Current.Pause();
    }

    public void Resume()
    {
        if (m_CoreCamera.Current != null)
            m_CoreCamera.Current.Resume();
    }

    // 依次播放序列里的摄像机, 播完换到 m_CameraAfterCurExceed
    public void StartCameraSeq()
    {
        m_UseCameraSeq = true;
        m_CameraSeqIndex = 0;
        // The sequence must hold at least one camera, and each of its cameras needs SetTime, or it
        // never finishes and the sequence stays on it.
        m_CoreCamera.Activate(m_CameraSeq[0]);
    }

    public void StopCameraSeq()
    {
        m_UseCameraSeq = false;
        if (m_CameraAfterCurExceed != null)
            m_CoreCamera.Activate(m_CoreCamera.Cameras[m_CameraAfterCurExceed]);
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
        if (m_CoreCamera.Current == null)
            return;
        m_CoreCamera.Current.UpdateCamera(dtms);
        if (!m_UseCameraSeq || !m_CoreCamera.Current.IsFinished)
            return;
        // Example: with two cameras, the first one finishing raises the index to 1 and activates
        // it; the second one finishing makes it 2, past the end, so the sequence stops.
        if (++m_CameraSeqIndex < m_CameraSeq.Count)
            m_CoreCamera.Activate(m_CameraSeq[m_CameraSeqIndex]);
        else
            StopCameraSeq();
    }
}
