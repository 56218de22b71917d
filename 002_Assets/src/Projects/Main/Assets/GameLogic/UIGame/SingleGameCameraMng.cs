using UnityEngine;

using DataConfig;
using VelneVia.Services;

public class SingleGameCameraMng : CoreGameCameraMng
{
    public SingleGameCameraMng(CoreGame game)
        : base(game)
    {
        m_Game = game;
    }

    void initChallengeSingleGameCameraData()
    {
    }

    void initSingleGameCameraData()
    {
	}

    private CoreGame m_Game;

	override public void UpdateComponent(int dtms, int timeStamp = 0)
	{
	}
	
	void AddGameCamera(string cam_name, float fov, int timems, CameraPoint cam)
	{
	}
	
	void AddGameCameraToSeq(string cam_name, float fov, int timems, CameraPoint cam)
	{
	}
	
	protected CameraPoint m_ChallengeCameraPoint = null;
	protected CameraPoint m_challenge_camera_point_to = null;
}
