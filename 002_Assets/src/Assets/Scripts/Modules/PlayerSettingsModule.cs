/*
 * Stores the background music count and the player's overall score, both filled from the song
 * count reply. It also requests the song list and sends a download log message.
 */
using UnityEngine;

public class PlayerSettingsModule : GameModule, IPlayerSettings
{
    /// <summary>
    /// 0 until SetMusicCount runs or the song count reply succeeds.
    /// </summary>
    private int mMusicCount;
    private int mSelfWholeScore = 0;


    public override void UpdateModule() { }


    public int MusicCount
    {
        get { return mMusicCount; }
    }

    public int SelfWholeScore
    {
        get { return mSelfWholeScore; }
        set { mSelfWholeScore = value; }
    }

    #region 背景音乐个数
    public void SetMusicCount(int cnt)
    {
        mMusicCount = cnt;
    }

    public void GetMusicCountFromServer(OnGetMusicCountCallback cb)
    {
        CallCenter.Instance.SendRequest(new RequestGetSongCount(), OnGetMusicCount, cb);
    }

    /// <summary>
    /// The callback carries no data. Callers read MusicCount and SelfWholeScore afterwards, and
    /// these keep their old values if the reply failed.
    /// </summary>
    private void OnGetMusicCount(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyGetSongCount reply = msg as ReplyGetSongCount;
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            SetMusicCount(reply.iSongCount);
            mSelfWholeScore = reply.SelfWholeScore;
        }
        OnGetMusicCountCallback cb = (OnGetMusicCountCallback)param;
        if (cb != null)
            cb();
    }
    #endregion




    public void GetMusicListFromServer(OnGetMusicListFromServer cb)
    {
        CallCenter.Instance.SendRequest(new RequestGetSongList(), OnGetMusicList, cb);
    }
    
    private void OnGetMusicList(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyGetSongList reply = msg as ReplyGetSongList;
        // The song list is not cached; the callback gets it on success and null otherwise.
        OnGetMusicListFromServer cb = (OnGetMusicListFromServer)param;
        // 失败时交给回调 null
        if (cb != null)
            cb(reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS ? reply.musicList : null);
    }

    // 发送音乐下载post统计
    public void SendMusicDownloadTLog()
    {
        // 只发不收: 没有回复消息
        CallCenter.Instance.SendRequest(new RequestMusicDownloadTLog(), null, null);
    }
}
