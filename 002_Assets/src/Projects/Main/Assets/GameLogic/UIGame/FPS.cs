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

    // 平均帧率低于此值时, 下次起用低画质
    private const float FALLBACK_FPS = 20;

    // Use this for initialization
    void Start()
    {
        timeleft = updateInterval;
        mCfgInfo = new ConfigInfo();
    }

    // 每 updateInterval 秒显示一次帧率; 前 BEING_STAT_FRAME 帧之后统计平均帧率
    void Update()
    {
        timeleft -= Time.deltaTime;
        // accum sums per-frame rates and the label shows their mean, e.g. one frame at 50 fps and
        // one at 25 fps shows 37.50.
        accum += 1 / Time.deltaTime;
        frames++;
        m_total_frame++;
        // The first BEING_STAT_FRAME frames are left out, e.g. 40 frames with 1.5 s counted after
        // frame 10 give 30 / 1.5 = 20.
        if (m_total_frame > BEING_STAT_FRAME)
        {
            mIsBeginStat = true;
            m_total_time += Time.deltaTime;
            mAverageFPS = (m_total_frame - BEING_STAT_FRAME) / m_total_time;
        }
        if (timeleft <= 0)
        {
            m_Label.GetComponent<UILabel>().text = (accum / frames).ToString("f2");
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }
    }

    void OnDestroy()
    {
        // Saved only once averaging has begun, so a scene closed within the first frames never
        // sets Fallback.
        if (mIsBeginStat && mAverageFPS < FALLBACK_FPS)
        {
            mCfgInfo.Fallback = true;
            mCfgInfo.Save();
        }
    }
}
