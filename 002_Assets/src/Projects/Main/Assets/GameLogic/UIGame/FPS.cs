using UnityEngine;
using DataConfig;

public class Fps : MonoBehaviour
{
    private float mAverageFPS=0.0f;

    // 开始统计的帧数
    private const int BEING_STAT_FRAME = 10;

    public GameLogic gameLogic;
    public GameObject m_Label;
    public float updateInterval = 0.5F;

    private float accum = 0; // FPS accumulated over the interval
    private int frames = 0; // Frames drawn over the interval
    private float timeleft; // Left time for current interval

    //total frame
    int m_total_frame = 0;
    float m_total_time = 0;

	ConfigInfo 	    mCfgInfo;
	bool			mIsBeginStat = false;

    // Use this for initialization
    void Start()
    {
    }

    void Update()
    {
    }

    void OnDestroy()
    {
    }
}
