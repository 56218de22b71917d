/*
 * Sets up cameras for both game types. A "game" chase camera at (0, 1.5, -5) with a 45-degree
 * field of view is always added. In challenge mode, a timed "challenge" camera at (0, 2, -8) with
 * 50 degrees is also added to the camera sequence, and "game" is named as the camera that follows
 * it. Each camera is a CoreCamera from a start point to m_challenge_camera_point_to.
 */
using UnityEngine;

using DataConfig;
using VelneVia.Services;

public class SingleGameCameraMng : CoreGameCameraMng
{
    public SingleGameCameraMng(CoreGame game)
        : base(game)
    {
        m_Game = game;
        // The game camera is added first, so it exists before the challenge setup names it as the
        // camera after the challenge view.
        initSingleGameCameraData();
        if (game.isChallengeMode())
            initChallengeSingleGameCameraData();
    }

    // 挑战: 先用 CHALLENGE_TIME 毫秒从远处看两位选手, 再换到游戏摄像机
    const int CHALLENGE_TIME = 3000;
    void initChallengeSingleGameCameraData()
    {
        m_ChallengeCameraPoint = new CameraPoint();
        m_ChallengeCameraPoint.position = new Vector3(0f, 2f, -8f);
        m_challenge_camera_point_to = new CameraPoint();
        m_challenge_camera_point_to.position = new Vector3(0f, 1.5f, -5f);
        // m_challenge_camera_point_to is set just above because NewCamera reads it as the new
        // camera's end point.
        AddGameCameraToSeq("challenge", 50f, CHALLENGE_TIME, m_ChallengeCameraPoint);
        m_CameraIndex[CameraType.Challenge] = "challenge";
        m_CameraAfterCurExceed = "game";
    }

    // 游戏摄像机: 在选手身后的追踪点
    void initSingleGameCameraData()
    {
        // m_ChasingPoint is not declared in this class; its position is changed in place.
        m_ChasingPoint.position = new Vector3(0f, 1.5f, -5f);
        // A time of 0 skips SetTime, so this camera gets no timer.
        AddGameCamera("game", 45f, 0, m_ChasingPoint);
        m_CameraIndex[CameraType.Game] = "game";
	}

    private CoreGame m_Game;

	override public void UpdateComponent(int dtms, int timeStamp = 0)
	{
		base.UpdateComponent(dtms, timeStamp);
	}
	
	void AddGameCamera(string cam_name, float fov, int timems, CameraPoint cam)
	{
		AddCamera(cam_name, NewCamera(fov, timems, cam));
	}
	
	/// <summary>
	/// Registers the camera by name, like AddGameCamera, and also appends it to the play sequence.
	/// </summary>
	void AddGameCameraToSeq(string cam_name, float fov, int timems, CameraPoint cam)
	{
		CoreCamera camera = NewCamera(fov, timems, cam);
		AddCamera(cam_name, camera);
		AddCamerToSeq(camera);
	}

    // 从 cam 出发, 定时的到时间后移到挑战终点
    CoreCamera NewCamera(float fov, int timems, CameraPoint cam)
    {
        // The end point is whatever m_challenge_camera_point_to holds at call time. In the
        // constructor the game camera is made before challenge setup assigns it.
        CoreCamera camera = new CoreCamera(cam, m_challenge_camera_point_to, fov);
        if (timems > 0)
            camera.SetTime(timems);
        return camera;
    }
	
	protected CameraPoint m_ChallengeCameraPoint = null;
	protected CameraPoint m_challenge_camera_point_to = null;
}
