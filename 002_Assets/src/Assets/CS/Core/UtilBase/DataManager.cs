/*
 * Keeps the logged-in player's data as public fields on one lazily created instance. Energy and
 * credits are kept apart from CharInfo: RefCreditsInfo copies hp and game_money into private
 * fields, and Get_Energy and Get_Credits return that copy until the next refresh.
 */
using System.Collections.Generic;
using UnityEngine;

// 当前登录玩家
public class UserInfo
{
    public long AccountID;
    public int EffectiveVipExp;
}

// 客户端数据中心: 由各请求的回复填写
public class DataManager
{
    // 好友挑战排行的消息
    public class FriendChallengeRankMsg
    {
        public RankType mRankingType;
    }

    private static DataManager sInstance;
    public static DataManager Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new DataManager();
            return sInstance;
        }
    }

    public UserInfo UserInfo = new UserInfo();
    public MobileCharInfo CharInfo;
    public bool reload_userinfo;
    public bool Admin_IsAdmin;

    // 米大师支付状态(已支付的商品); 未支付时为空
    public List<string> PA_payment_status = new List<string>();

    public VersusListUIResult VersusListUI;
    public int fr_challege_current_stage_id;
    public RankType FriendRankingState;
    public FriendChallengeRankMsg fr_challege_rank_msg = new FriendChallengeRankMsg();

    public List<PropInfo> InGamePropList = new List<PropInfo>();
    public MainAdventureData AdventureInfo;
    public StageInfo playing_stage;
    public bool IsLocalAdventureListLoaded;
    public bool IsLocalStageListLoaded;

    /// <summary>
    /// Zero until RefCreditsInfo first runs; only that method writes these.
    /// </summary>
    private int mCredits;
    private int mEnergy;

    public int Get_Credits()
    {
        return mCredits;
    }

    public int Get_Energy()
    {
        return mEnergy;
    }

    // 体力/金币以登录时的角色信息为准
    public void RefCreditsInfo()
    {
        // With no character info yet, both values fall back to 0 instead of throwing.
        mEnergy = CharInfo != null ? CharInfo.hp : 0;
        mCredits = CharInfo != null ? CharInfo.game_money : 0;
    }

    public void ClearAchievementStatusList()
    {
    }
}
