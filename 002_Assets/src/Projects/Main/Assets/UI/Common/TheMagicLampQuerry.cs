/*
 * Feeds broadcast messages to a TheMagicLampPlay, one at a time. LateUpdate requests the server
 * list every 120 seconds, and a failed reply is retried after 10 seconds, up to 3 times. A
 * successful reply replaces the list and restarts at its head. Big-horn pushes wait in their own
 * queue and play before the list, and rare-item broadcasts are inserted at the list's current
 * position. PlayNext runs when new messages arrive while idle and at the end of each message; it
 * does nothing while the lamp is hidden through SetShow.
 */
using UnityEngine;
using System.Collections.Generic;

using VelneVia.Services;
using DataConfig;

public class TheMagicLampQuerry : MonoBehaviour
{
    public TheMagicLampPlay magicLampPlay;

    List<TheMagicLampInfo> mMagicLampInfoList;
    int mCurrentIndex;
    /// <summary>
    /// Seconds between list requests; LateUpdate sets the next time before sending.
    /// </summary>
    const int RequestMinSecondInterval = 120;
    const int RetryTimes = 3;
    /// <summary>
    /// Seconds to wait before retrying after a failed reply.
    /// </summary>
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
    /// <summary>
    /// The last rare-item list received, kept until Clear.
    /// </summary>
    List<TheMagicLampInfo> mSelfMagicLampInfoList = null;

    // 大喇叭
    bool removeBigHornInsertItems = false;
    List<TheMagicLampInfo> mBigHornMsgList = null;

    // 下次请求列表的时间
    float mNextRequestTime;

    // 各段时间 (秒)
    void Start()
    {
        // Flip 1, hold 2, scroll 6, fade 1 and idle 1 add up to about 11 seconds per message.
        m_riseTime = 1;
        m_holdOnTime = 2;
        m_fadeOutTime = 1;
        m_scrollTime = 6;
        m_freeTime = 1;
        RemainRetryTimes = RetryTimes;
        // Each finished message pulls the next one through PlayNext.
        magicLampPlay.PlayFinishedCallback = PlayNext;
        RegisterCallbacks();
    }

    public void RegisterCallbacks()
    {
        CallCenter.Instance.GetModule<IScoreMall>().RegistGetRareItemCallback(OnGetRareItem);
        CallCenter.Instance.GetModule<IWedding>().MagicLampCallback = OnGetRareItem;
        // The pushed message is cast to ServerPushTrumpetBroadcast before it reaches the handler.
        CallCenter.Instance.RegisterPushHandler((int)MessageDef.ServerPush_TrumpetBroadcast, msg => OnReceiveMagicBigHornMsgCallback((ServerPushTrumpetBroadcast)msg));
    }

    public void SetShow(bool show, bool isLobby, bool resetTime = false)
    {
        // Hiding also pauses: PlayNext and LateUpdate return early, so neither playback nor
        // requests continue.
        pause = !show;
        magicLampPlay.SetShow(show, isLobby);
        // resetTime makes the next LateUpdate request the list at once.
        if (resetTime)
            mNextRequestTime = Time.time;
    }

    public void SetState(MainStateManager.State state)
    {
        SetShow(true, state == MainStateManager.State.Lobby);
    }

    public void Clear()
    {
        // Dropping the lists stops later messages; one that is already playing still finishes.
        mMagicLampInfoList = null;
        mCurrentIndex = 0;
        mSelfMagicLampInfoList = null;
        mBigHornMsgList = null;
    }

    // 大喇叭作为一条神灯广播按收到的先后排在列表前面, 放过才除去
    void OnReceiveMagicBigHornMsgCallback(ServerPushTrumpetBroadcast msg)
    {
        TheMagicLampContent content = new TheMagicLampContent();
        // Shown as the sender's nick, a colon, then the text.
        content.text = msg.msg.nick + ": " + msg.msg.text;
        TheMagicLampInfo info = new TheMagicLampInfo();
        info.content = new List<TheMagicLampContent> { content };
        if (mBigHornMsgList == null)
            mBigHornMsgList = new List<TheMagicLampInfo>();
        mBigHornMsgList.Add(info);
        // Starts at once only when nothing is playing; otherwise it waits for the current message
        // to end.
        if (!magicLampPlay.IsPlaying)
            PlayNext();
    }

    // 自己得到稀有物品的广播插到前面
    private void OnGetRareItem(List<TheMagicLampInfo> info)
    {
        mSelfMagicLampInfoList = info;
        // Inserted at mCurrentIndex, so these play next once the horn queue is empty.
        InsertList(info);
    }

    // 失败时隔 RetryInterval 秒重试, 最多 RetryTimes 次
    private void GetMagicLampInfoListCallback(CallCenter.ResultType resultType, int errorCode, List<TheMagicLampInfo> lampInfoList, object param)
    {
        if (resultType != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // Post-decrement: starting from 3, three failures in a row each schedule a retry; the
            // fourth leaves the 120-second wait set in LateUpdate.
            if (RemainRetryTimes-- > 0)
                mNextRequestTime = Time.time + RetryInterval;
            return;
        }
        RemainRetryTimes = RetryTimes;
        // A null list becomes an empty one. Replacing the list also drops inserted rare-item
        // entries that had not played yet.
        mMagicLampInfoList = lampInfoList != null ? lampInfoList : new List<TheMagicLampInfo>();
        mCurrentIndex = 0;
        if (!magicLampPlay.IsPlaying)
            PlayNext();
    }

    void InsertList(List<TheMagicLampInfo> magicLampInfoList)
    {
        if (mMagicLampInfoList == null)
            mMagicLampInfoList = new List<TheMagicLampInfo>();
        // For example, list A B C with index 1 (A already played) and insert X gives A X B C, so X
        // plays next.
        mMagicLampInfoList.InsertRange(mCurrentIndex, magicLampInfoList);
        if (!magicLampPlay.IsPlaying)
            PlayNext();
    }

    // 一条的各段文字连起来, 有颜色的用 NGUI 的颜色标记 (系统公告列表也用它)
    public static string ContentText(TheMagicLampInfo info)
    {
        string text = "";
        foreach (TheMagicLampContent c in info.content)
            text += string.IsNullOrEmpty(c.color_text) ? c.text : "[" + c.color_text + "]" + c.text + "[-]";
        return text;
    }

    void PlayNext()
    {
        bool horn = mBigHornMsgList != null && mBigHornMsgList.Count > 0;
        // Returns when hidden, or when the horn queue is empty and the list is null or used up.
        if (pause || !horn && (mMagicLampInfoList == null || mCurrentIndex >= mMagicLampInfoList.Count))
            return;
        // Horn messages come first; the list index advances only when a list item is taken.
        string text = ContentText(horn ? mBigHornMsgList[0] : mMagicLampInfoList[mCurrentIndex++]);
        if (horn)
            mBigHornMsgList.RemoveAt(0);
        // isLobby is taken from the current UI state.
        magicLampPlay.Play(text, m_riseTime, m_holdOnTime, m_fadeOutTime, m_scrollTime, m_freeTime, MainStateManager.Instance.CurState.state == MainStateManager.State.Lobby);
    }

    // 每 RequestMinSecondInterval 秒取一次列表
    void LateUpdate()
    {
        if (pause || Time.time < mNextRequestTime)
            return;
        // The next time is set before the request, so a failed reply can replace it with the
        // shorter retry delay.
        mNextRequestTime = Time.time + RequestMinSecondInterval;
        CallCenter.Instance.RequestMagicLampInfoList(GetMagicLampInfoListCallback, null);
    }
}
