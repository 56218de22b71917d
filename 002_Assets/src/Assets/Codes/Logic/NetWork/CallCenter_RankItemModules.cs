/*
 * Part of CallCenter that builds the rank, item, shop, rare cloth, activity and adventure modules
 * and adds them, with six more, to mModules. The public methods forward UI calls to those modules
 * and adapt each module callback to the signature the UI expects. They also fill in fixed
 * arguments such as default enum values, and turn missing data into failure codes.
 */
using System;
using System.Collections.Generic;

// 排行/道具/商城/积分商城/传说服装/活动/冒险 模块, 以及 CallCenter 上转交给它们的成员
public delegate void RankListLoaded(int nRet, RankType type, int rank, List<RankInfo> ranks, uint totalCount, BaseUtil.time_t TimeLeft, FriendChallengeInfo chainfo);
public delegate void RareClothLoaded(CallCenter.ResultType res, int errorCode, object param);

public partial class CallCenter
{
    private RankModule mRankModule;
    private PropModule mPropModule;
    private ShopModule mShopModule;
    private ScoreMallModule mScoreMallModule;
    private RareBptModule mRareBptModule;
    private ActivityCenterModule mActivityCenterModule;
    private AdventureModule mAdventureModule;

    /// <summary>
    /// Called after CreateSocialModules, so these modules sit later in mModules and GetModule finds
    /// social modules first. The last six are reachable only through GetModule.
    /// </summary>
    private void CreateRankItemModules()
    {
        mRankModule = new RankModule();
        mPropModule = new PropModule();
        mShopModule = new ShopModule();
        mScoreMallModule = new ScoreMallModule();
        mRareBptModule = new RareBptModule();
        mActivityCenterModule = new ActivityCenterModule();
        mAdventureModule = new AdventureModule();
        mModules.AddRange(new GameModule[] { mRankModule, mPropModule, mShopModule, mScoreMallModule, mRareBptModule, mActivityCenterModule, mAdventureModule });
        mModules.Add(new BigHornModule());
        mModules.Add(new WeddingModule());
        mModules.Add(new LoverModule());
        mModules.Add(new WorldMatchModule());
        mModules.Add(new WorldMatchResultModule());
        mModules.Add(new ChallengeModule());
    }

    // 传说服装列表
    public void GetNPCBPList(OnGetRareBptListCallBack callback)
    {
        mRareBptModule.RequestRareBptList(callback);
    }

    public void GetNPCBPList(RareClothLoaded callback, object param)
    {
        // Success is judged only by whether RareBptList is non-null afterwards, giving SUCCEED
        // with 0 or TASKFAILED with -1. A list left from an earlier load also counts as success.
        mRareBptModule.RequestRareBptList(delegate()
        {
            if (callback != null)
                callback(mRareBptModule.RareBptList != null ? ResultType.SUCCEED : ResultType.TASKFAILED, mRareBptModule.RareBptList != null ? 0 : -1, param);
        });
    }

    // 上次选中的传说服装的全部进化信息
    public void GetAllPromoteInfo(object param, RareClothLoaded callback)
    {
        // Always asks for the module's current rare cloth id. The nested check compares the reply
        // against the id the module reports back.
        mRareBptModule.RequestAllPromoteInfo(mRareBptModule.GetCurrentRareBptId(), delegate(OperationResultData_ForUI data, int itemId, object p)
        {
            // 服务器的拒绝照原样转交; 成功却不是所求的服装算失败
            ReplyAllPromoteInfo reply = mRareBptModule.LastAllPromoteInfo;
            // For example, a request for item 5 answered with type_id 7 becomes TASKFAILED with
            // errorCode -1. A server error code in data is left unchanged.
            if (data.result == ResultType.SUCCEED && data.errorCode == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS && (reply == null || reply.item == null || reply.item.type_id != itemId))
            {
                data.result = ResultType.TASKFAILED;
                data.errorCode = -1;
            }
            if (callback != null)
                callback(data.result, data.errorCode, p);
        }, param);
    }

    public void GetMyScoreMall(OnRecvScoreMallInfosCallback callback, object param)
    {
        mScoreMallModule.GetScoreMallInfosList(callback, param);
    }

    // 本周好友排行
    public void GetRankList(RankListLoaded callback)
    {
        // Always asks for the week rank with the default game mode and 50 as the count argument.
        // Null data still calls back with nRet, RankWeek, zero values and null lists.
        mRankModule.GetUserRank(default(GameModeType), RankType.RankWeek, 50, delegate(int nRet, UserRankData data)
        {
            if (callback == null)
                return;
            if (data == null)
                callback(nRet, RankType.RankWeek, 0, null, 0, null, null);
            else
                callback(nRet, data.type, data.userRank, data.ranks, data.totalCount, data.timeLeft, data.chaInfo);
        });
    }

    // 新排行榜: rankType 榜单, avatarIndex 取头像的位置, friendRank 非 0 为好友榜
    public void GetWeekChallengeRank(int rankType, int avatarIndex, int friendRank, OnNewRankGet callback)
    {
        // friendRank becomes a bool, and the scroll position comes from the module's
        // CurrentScrollBarValue rather than from the caller.
        mRankModule.GetNewRank((RankType)rankType, friendRank != 0, avatarIndex, mRankModule.CurrentScrollBarValue, callback);
    }

    // 打开当前的冒险宝箱
    public void OpenAdvPacks(OnOpenAdvPacksCallback callback)
    {
        // Every argument except the callback is fixed.
        mAdventureModule.OpenAdvPacks(callback, -1, 0, default(GameModeType), 0);
    }

    // 出售的道具列表
    public void SellItem(GetSellPropListCallBack callback, object param)
    {
        mPropModule.GetSellPropList(callback, param);
    }

    public void ReqMagazineGoodsInfo(CallBack_ForUI<List<ShopItem>> callback, string key)
    {
        // The tag type and numeric argument are fixed at their defaults, and key is passed through
        // to the shop module.
        mShopModule.GetShopItem(default(DressTagType), 0, callback, key);
    }
}
