/*
 * Tracks RareBpt items and their promotion by level and star. The list request builds a
 * RareBptData for each item from the item and its template and caches it in two collections.
 * Promotion-info requests cache star data per item id, along with the last item and template
 * fetched. Level, star and acceleration replies update currency, and a completion reply sets
 * BreakThroFinished. All four then go through OnPromoted, which refreshes the cached entry and
 * last item and sends the callback the current level or star plus a UI list. Request methods set
 * mLastRequestItemId before sending, so it names the latest request even before its reply.
 */
using System.Collections;
using System.Collections.Generic;
using BaseUtil;
using UnityEngine;

public class RareBptModule : GameModule, IRareBpt
{
    /// <summary>
    /// Star limit used when an item's template gives no positive max_star.
    /// </summary>
    const int MAX_STAR = 5;

    /// <summary>
    /// This field and mItemDescList receive the same RareBptData objects, so a change to one entry
    /// shows in both.
    /// </summary>
    private ArrayList mRareBptList;
    /// <summary>
    /// Star promotion data per requested item id, one ItemStarInfo per star; entries are kept
    /// across requests for different ids.
    /// </summary>
    private Dictionary<int, List<ItemStarInfo>> mAllPromoteInfoMap = new Dictionary<int, List<ItemStarInfo>>();

    private ReplyAllPromoteInfo mReplyAllPromoteInfo;

    private int mLastRequestItemId;
    private int mLastRequestItemLevel;
    private int mLastRequestItemStarLevel;
    /// <summary>
    /// Set true by a successful completion query; only the setter clears it.
    /// </summary>
    private bool mBreakThroFinished = false;
    private ReplyRareBptList mReplyRareBptList;

    private List<RareBptData> mItemDescList;
    private ItemTemplate mLastGetTemplate;
    private Item mLastGetItem;

    /// <summary>
    /// True when the last successful list held at least one item.
    /// </summary>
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
        CallCenter.Instance.SendRequest(new RequestRareBptList(), OnGetRareBptList, cb);
    }

    private void OnGetRareBptList(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyRareBptList reply = msg as ReplyRareBptList;
        // On failure the old list and flags stay. The callback carries no data, so callers read
        // RareBptList or ItemDescList afterwards.
        if (res == CallCenter.ResultType.SUCCEED && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            mReplyRareBptList = reply;
            mRareBptList = new ArrayList();
            mItemDescList = new List<RareBptData>();
            if (reply.item_list != null)
            {
                foreach (Item item in reply.item_list)
                {
                    // Templates are matched by type_id. An item without one still gets an entry,
                    // with its template fields left unset.
                    ItemTemplate template = reply.item_template_list != null ? reply.item_template_list.Find(t => t.type_id == item.type_id) : null;
                    RareBptData data = MakeRareBptData(item, template);
                    mRareBptList.Add(data);
                    mItemDescList.Add(data);
                }
            }
            m_isRareBpt = mRareBptList.Count > 0;
        }
        OnGetRareBptListCallBack cb = (OnGetRareBptListCallBack)param;
        if (cb != null)
            cb();
    }
    #endregion

    #region 获取所有进化信息

    //添加传说装备图鉴信息
    private void SetBptState(RareBptData data, Item item, int max_star, int max_level)
    {
        // An item is at max only when both limits are reached. With five stars and max level 10,
        // star 5 level 10 is max, while star 5 level 9 can still grow.
        data.star_level = item.star;
        data.cur_bpt_level = item.level;
        data.isMaxLevel = item.star >= max_star && item.level >= max_level;
        data.can_grow_up = !data.isMaxLevel;
    }

    public void RequestAllPromoteInfo(int id, GetAllPromoteInfoCallback callback, object param)
    {
        mLastRequestItemId = id;
        RequestAllPromoteInfo req = new RequestAllPromoteInfo();
        req.id = id;
        // State layout: [0] id, [1] callback, [2] param.
        CallCenter.Instance.SendRequest(req, OnAllPromoteInfoGeted, new object[] { id, callback, param });
    }

    private void OnAllPromoteInfoGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyAllPromoteInfo reply = msg as ReplyAllPromoteInfo;
        if (res == CallCenter.ResultType.SUCCEED && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            mReplyAllPromoteInfo = reply;
            // A null star list is stored as empty, so GetPromoteStarUIInfo then returns an empty
            // list for this id.
            mAllPromoteInfoMap[(int)args[0]] = reply.item_star_info_list ?? new List<ItemStarInfo>();
            mLastGetTemplate = reply.item_template;
            mLastGetItem = reply.item;
            // The level and star figures change only when the reply carries an item.
            if (reply.item != null)
            {
                mLastRequestItemLevel = reply.item.level;
                mLastRequestItemStarLevel = reply.item.star;
            }
        }
        GetAllPromoteInfoCallback callback = (GetAllPromoteInfoCallback)args[1];
        OperationResultData_ForUI result = new OperationResultData_ForUI();
        result.result = res;
        // -1 on transport failure, else the server code; the callback also gets the requested id.
        result.errorCode = res != CallCenter.ResultType.SUCCEED ? -1 : reply.nRet;
        if (callback != null)
            callback(result, (int)args[0], args[2]);
    }

    #endregion

    #region 升级传说

    /// <summary>
    /// Unlike RequestPromoteBptLevel, this path neither sets mLastRequestItemId nor goes through
    /// OnPromoted, so cached entries are not refreshed. The callback gets the reply's item and
    /// template instead.
    /// </summary>
    public void RequestPromoteNormalClothBptLevel(int id, int level, OnPromoteNormalClothBptLevelCallback callback, object param)
    {
        RequestPromoteBptLevel req = new RequestPromoteBptLevel();
        req.id = id;
        req.destLevel = level;
        CallCenter.Instance.SendRequest(req, OnPromoteNormalClothBptLevelGeted, new object[] { callback, param });
    }

    private void OnPromoteNormalClothBptLevelGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        OnPromoteNormalClothBptLevelCallback callback = (OnPromoteNormalClothBptLevelCallback)args[0];
        ReplyPromoteBptLevel reply = msg as ReplyPromoteBptLevel;
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(reply.game_money, reply.diamond);
        if (callback == null)
            return;
        // A transport failure gives -1, false and nulls.
        if (res != CallCenter.ResultType.SUCCEED)
            callback(res, -1, false, null, null, args[1]);
        else
            callback(res, reply.nRet, reply.is_max_rank_level, reply.item, reply.item_temp, args[1]);
    }

    public void RequestPromoteBptLevel(int id, int level, OnPromoteBptLevelCallback callback, object param)
    {
        mLastRequestItemId = id;
        RequestPromoteBptLevel req = new RequestPromoteBptLevel();
        req.id = id;
        req.destLevel = level;
        CallCenter.Instance.SendRequest(req, OnPromoteBptLevelGeted, new object[] { callback, param });
    }

    private void OnPromoteBptLevelGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyPromoteBptLevel reply = msg as ReplyPromoteBptLevel;
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(reply.game_money, reply.diamond);
        // A missing reply becomes -1 and a null item; passing true makes OnPromoted pick the level
        // figure and the level UI list.
        OnPromoted(res, reply != null ? reply.nRet : -1, reply != null ? reply.item : null, reply != null ? reply.item_temp : null, param, true);
    }

    #endregion

    #region 升星传说
    private void SetOperationConsume(RareBptData data, Item item, ItemBreakData break_data, List<ItemLevelInfo> level_list)
    {
        data.cur_min_level = item.level;
        // The maximum level for a star is the number of level entries, or the current level when
        // none are given.
        data.cur_max_level = level_list != null ? level_list.Count : item.level;
    }

    // 升星所需时间, 和从开始升星算起还剩的秒数
    private void SetBreakThroughTime(RareBptData data, Item item, ItemBreakData break_data)
    {
        // Seconds left: break_time 3600, with promotion started at T and now T + 1000, gives 2600.
        // Past the end it clamps to 0, and no promote_time gives 0.
        data.break_through_time = break_data != null ? break_data.break_time : 0;
        long end = item.promote_time != null ? item.promote_time.ToSeconds() + data.break_through_time : 0;
        data.break_through_left_time = (int)System.Math.Max(0, end - new time_t(System.DateTime.UtcNow).ToSeconds());
    }

    public void RequestPromoteStarLevel(int id, OnPromoteStarLevelCallback callback, object param)
    {
        mLastRequestItemId = id;
        RequestPromoteStarLevel req = new RequestPromoteStarLevel();
        req.id = id;
        CallCenter.Instance.SendRequest(req, OnPromoteStarLevelGeted, new object[] { callback, param });
    }

    private void OnPromoteStarLevelGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyPromoteStarLevel reply = msg as ReplyPromoteStarLevel;
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(reply.game_money, reply.diamond);
        // Star, acceleration and completion replies pass no template and select the star figure
        // and the star UI list.
        OnPromoted(res, reply != null ? reply.nRet : -1, reply != null ? reply.item : null, null, param, false);
    }
    #endregion

    #region 进化火种道具进行加速操作
    public void RequestAccelPromoteStarLevel(int id, OnAccelPromoteStarLevelCallback callback, object param)
    {
        mLastRequestItemId = id;
        RequestAccelPromoteStarLevel req = new RequestAccelPromoteStarLevel();
        req.id = id;
        CallCenter.Instance.SendRequest(req, OnAccelPromoteStarLevelGeted, new object[] { callback, param });
    }

    private void OnAccelPromoteStarLevelGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyAccelPromoteStarLevel reply = msg as ReplyAccelPromoteStarLevel;
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(reply.game_money, reply.diamond);
        OnPromoted(res, reply != null ? reply.nRet : -1, reply != null ? reply.item : null, null, param, false);
    }

    public void RequestQuerryPromoteStarLevel(int id, OnQuerryPromoteStarLevelCallback callback, object param)
    {
        mLastRequestItemId = id;
        RequestQuerryPromoteStarFinish req = new RequestQuerryPromoteStarFinish();
        req.id = id;
        CallCenter.Instance.SendRequest(req, OnQuerryPromoteStarLevelGeted, new object[] { callback, param });
    }

    private void OnQuerryPromoteStarLevelGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyQuerryPromoteStarFinish reply = msg as ReplyQuerryPromoteStarFinish;
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            mBreakThroFinished = true;
        OnPromoted(res, reply != null ? reply.nRet : -1, reply != null ? reply.item : null, null, param, false);
    }
    #endregion


    //升级/升星的回复: 更新本地列表里的这件传说, 回调当前等级(或星级)和列表
    private void OnPromoted(CallCenter.ResultType res, int nRet, Item item, ItemTemplate template, object param, bool isLevel)
    {
        object[] args = (object[])param;
        // Cached figures change only on a successful reply with an item; the cached list entry is
        // found by type_id.
        if (res == CallCenter.ResultType.SUCCEED && nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS && item != null)
        {
            mLastRequestItemLevel = item.level;
            mLastRequestItemStarLevel = item.star;
            mLastGetItem = item;
            if (mItemDescList != null)
            {
                RareBptData data = mItemDescList.Find(d => d.id == item.type_id);
                if (data != null)
                    SetBptState(data, item, data.ItemInfo != null && data.ItemInfo.max_star > 0 ? data.ItemInfo.max_star : MAX_STAR, data.cur_max_level);
            }
        }
        // cur is 0 when the reply has no item. Otherwise it is the item's level for level
        // promotions and its star for the rest.
        int cur = item == null ? 0 : (isLevel ? item.level : item.star);
        // The UI list is built for mLastRequestItemId, the id of the most recent request, which
        // need not be this reply's item.
        List<RareBptData> list = isLevel ? GetPromoteLevelUIInfo(mLastRequestItemId) : GetPromoteStarUIInfo(mLastRequestItemId);
        int err = res != CallCenter.ResultType.SUCCEED ? -1 : nRet;
        // The callback is picked by its runtime delegate type; a null callback or one of another
        // type means no call at all.
        if (args[0] is OnPromoteBptLevelCallback)
            ((OnPromoteBptLevelCallback)args[0])(res, err, cur, list, args[1]);
        else if (args[0] is OnPromoteStarLevelCallback)
            ((OnPromoteStarLevelCallback)args[0])(res, err, cur, list, args[1]);
        else if (args[0] is OnAccelPromoteStarLevelCallback)
            ((OnAccelPromoteStarLevelCallback)args[0])(res, err, cur, list, args[1]);
        else if (args[0] is OnQuerryPromoteStarLevelCallback)
            ((OnQuerryPromoteStarLevelCallback)args[0])(res, err, cur, list, args[1]);
    }

    public RareBptData MakeRareBptData(Item item, ItemTemplate template)
    {
        RareBptData data = new RareBptData();
        data.id = item.type_id;
        data.haveCommodity = item.haveCommodity;
        data.isNextCoupleClothEffUp = item.isNextCoupleClothEffUp;
        data.ItemInfo = template;
        // Without a template the star limit stays MAX_STAR, and name, icon and body parts stay
        // unset.
        int maxStar = MAX_STAR;
        if (template != null)
        {
            data.name = template.name;
            data.icon_url = template.icon_file;
            data.body_part_list = template.body_part_list;
            if (template.max_star > 0)
                maxStar = template.max_star;
            data.cur_max_level = template.max_star_level;
        }
        SetBptState(data, item, maxStar, data.cur_max_level);
        return data;
    }

    //某件传说的升星信息(每个星级一项)
    public List<RareBptData> GetPromoteStarUIInfo(int id)
    {
        List<RareBptData> list = new List<RareBptData>();
        List<ItemStarInfo> stars;
        // Empty when no item has been fetched or no star data exists for this id. The item and
        // template used are the last ones fetched.
        if (mLastGetItem == null || !mAllPromoteInfoMap.TryGetValue(id, out stars))
            return list;
        for (int i = 0; i < stars.Count; i++)
        {
            RareBptData data = MakeRareBptData(mLastGetItem, mLastGetTemplate);
            // Star numbers are 1-based: index 0 describes star 1.
            data.star_level = i + 1;
            SetOperationConsume(data, mLastGetItem, stars[i].break_data, stars[i].level_list);
            SetBreakThroughTime(data, mLastGetItem, stars[i].break_data);
            list.Add(data);
        }
        return list;
    }

    //某件传说当前星级的升级信息
    public List<RareBptData> GetPromoteLevelUIInfo(int id)
    {
        List<RareBptData> list = new List<RareBptData>();
        // Filled only when the last fetched item has this id; otherwise empty.
        if (mLastGetItem != null && mLastGetItem.type_id == id)
            list.Add(MakeRareBptData(mLastGetItem, mLastGetTemplate));
        return list;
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
        // These setters let callers point the module at another item without a request.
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
