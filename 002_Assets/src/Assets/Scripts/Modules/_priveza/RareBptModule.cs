using System.Collections;
using System.Collections.Generic;
using BaseUtil;
using UnityEngine;

public class RareBptModule : GameModule, IRareBpt
{
    const int MAX_STAR = 5;

    private ArrayList mRareBptList;
    private Dictionary<int, List<ItemStarInfo>> mAllPromoteInfoMap = new Dictionary<int, List<ItemStarInfo>>();

    private ReplyAllPromoteInfo mReplyAllPromoteInfo;

    private int mLastRequestItemId;
    private int mLastRequestItemLevel;
    private int mLastRequestItemStarLevel;
    private bool mBreakThroFinished = false;
    private ReplyRareBptList mReplyRareBptList;

    private List<RareBptData> mItemDescList;
    private ItemTemplate mLastGetTemplate;
    private Item mLastGetItem;

    private bool m_isRareBpt;

    public override void UpdateModule() { }

    public bool BreakThroFinished
    {
        get { return mBreakThroFinished; }
        set { mBreakThroFinished = value; }
    }

    public ArrayList RareBptList
    {
        get { return mRareBptList; }
    }

    public bool IsRareBpt
    {
        get { return m_isRareBpt; }
    }

    public List<RareBptData> ItemDescList
    {
        get { return mItemDescList; }
    }

    public int LastRequestItemId
    {
        get { return mLastRequestItemId; }
    }

    public int LastRequestItemLevel
    {
        get { return mLastRequestItemLevel; }
    }

    public int LastRequestItemStarLevel
    {
        get { return mLastRequestItemStarLevel; }
    }

    public ReplyAllPromoteInfo LastAllPromoteInfo
    {
        get { return mReplyAllPromoteInfo; }
    }
    
    #region 获取传说装备列表

    public void RequestRareBptList(OnGetRareBptListCallBack cb)
    {
     
    }

    private void OnGetRareBptList(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
      
    }
    #endregion

    #region 获取所有进化信息

    //添加传说装备图鉴信息
    private void SetBptState(RareBptData data, Item item, int max_star, int max_level)
    {


    }

    public void RequestAllPromoteInfo(int id, GetAllPromoteInfoCallback callback, object param)
    {
        

    }

    private void OnAllPromoteInfoGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {


    }

    #endregion

    #region 升级传说

    public void RequestPromoteNormalClothBptLevel(int id, int level, OnPromoteNormalClothBptLevelCallback callback, object param)
    {

    }

    private void OnPromoteNormalClothBptLevelGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public void RequestPromoteBptLevel(int id, int level, OnPromoteBptLevelCallback callback, object param)
    {

    }

    private void OnPromoteBptLevelGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    #endregion

    #region 升星传说
    private void SetOperationConsume(RareBptData data, Item item, ItemBreakData break_data, List<ItemLevelInfo> level_list)
    {
      
    }

    private void SetBreakThroughTime(RareBptData data, Item item, ItemBreakData break_data)
    {
       
    }

    public void RequestPromoteStarLevel(int id, OnPromoteStarLevelCallback callback, object param)
    {
       
    }

    private void OnPromoteStarLevelGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion

    #region 进化火种道具进行加速操作
    public void RequestAccelPromoteStarLevel(int id, OnAccelPromoteStarLevelCallback callback, object param)
    {

    }

    private void OnAccelPromoteStarLevelGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public void RequestQuerryPromoteStarLevel(int id, OnQuerryPromoteStarLevelCallback callback, object param)
    {

    }

    private void OnQuerryPromoteStarLevelGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion


    public RareBptData MakeRareBptData(Item item, ItemTemplate template)
    {
        return null;
    }

    public List<RareBptData> GetPromoteStarUIInfo(int id)
    {
        return null;
    }

    public List<RareBptData> GetPromoteLevelUIInfo(int id)
    {
        return null;
    }

    public int GetCurrentRareBptId()
    {
        return mLastRequestItemId;
    }

    public int GetCurStarLevel()
    {
        return mLastRequestItemStarLevel;
    }

    #region 记录上次操作的信息
    public void SetLastRequestItemId(int id)
    {
        this.mLastRequestItemId = id;
    }

    public void SetLastRequestItemLevel(int lv)
    {
        this.mLastRequestItemLevel = lv;
    }

    public void SetLastRequestItemStarLevel(int lv)
    {
        this.mLastRequestItemStarLevel = lv;
    }
    #endregion
}
