using UnityEngine;

public class PlayerSettingsModule : GameModule, IPlayerSettings
{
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
      
    }

    public void GetMusicCountFromServer(OnGetMusicCountCallback cb)
    {
      
    }

    private void OnGetMusicCount(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
   
    }
    #endregion




    public void GetMusicListFromServer(OnGetMusicListFromServer cb)
    {

    }
    
    private void OnGetMusicList(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    // 发送音乐下载post统计
    public void SendMusicDownloadTLog()
    {
       
    }
}
