using UnityEngine;
using System.Collections.Generic;

using VelneVia.Services;
using DataConfig;

public class TheMagicLampQuerry : MonoBehaviour
{
    public TheMagicLampPlay magicLampPlay;

    List<TheMagicLampInfo> mMagicLampInfoList;
    int mCurrentIndex;
    const int RequestMinSecondInterval = 120;
    const int RetryTimes = 3;
    const int RetryInterval = 10;
    private bool pause = false;

    //data
    int m_riseTime;
    int m_holdOnTime;
    int m_fadeOutTime;
    int m_scrollTime;
    int m_freeTime;

    int RemainRetryTimes;

    bool removeInsertItems = false;
    List<TheMagicLampInfo> mSelfMagicLampInfoList = null;

    // 大喇叭
    bool removeBigHornInsertItems = false;
    List<TheMagicLampInfo> mBigHornMsgList = null;

    void Start()
    {
    }

    public void RegisterCallbacks()
    {
    }

    public void SetShow(bool show, bool isLobby, bool resetTime = false)
    {
    }

    public void SetState(MainStateManager.State state)
    {
    }

    public void Clear()
    {
    }

    void OnReceiveMagicBigHornMsgCallback(ServerPushTrumpetBroadcast msg)
    {

    }

    private void OnGetRareItem(List<TheMagicLampInfo> info)
    {
    }

    private void GetMagicLampInfoListCallback(CallCenter.ResultType resultType, int errorCode, List<TheMagicLampInfo> lampInfoList, object param)
    {
    }

    void InsertList(List<TheMagicLampInfo> magicLampInfoList)
    {
    }

    void PlayNext()
    {

    }

    void LateUpdate()
    {
    }
}
