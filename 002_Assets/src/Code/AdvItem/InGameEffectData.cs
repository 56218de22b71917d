using System;

using BaseUtil;

public class InGameEffectData
{
    /// 名称               类型            参数1         参数2            特殊字段
    /// 系统                0             INT                            不可叠加
    /// OperationFeedback  1             INT FLOAT COLOR  BOOL          不可叠加 头文件多态描述： 可变参数任意
    /// ComboEXP           2             INT            	              不可叠加
    /// CoinEXP            3             INT                             不可叠加
    /// ClothExp           4             INT             INT             可叠加 值0即不叠加
    /// AddScore           5             DECIMAL                         可叠加 保留，废弃 换为下面33的 分数 和 coupleexp增加
    /// AddScoreV2Obsolete          6             Decimal             Decimal         可叠加 加法     按 值百分比提高分数 参数1：服装 2耳环 3戒指 默认1*100% 耳环戒指为小数，1为无作用
    /// SkinAvatar         7             INT(ItemTemplateID)             INT(When CommodityType is Scrap indicates a month avatar)
    /// ClothRank          8             INT
    /// HealthyCostReduce  9              int             
    /// TicketUseSource    10            INT[]
    /// StaminaRecover     11            INT
    /// CoinTrebleCountObsolete    12  timet   timet	        废弃 换为scoretreble
    /// 
    /// AddScoreBonus      13            Decimal                         不可叠加 影响分数统计
    /// NextClothUpgrade   14            Decimal                         不可叠加 下一次服装升级继续提升/经验翻倍
    /// InfiniteSkin       15            int itemtype, int star          不可叠加 无限换肤
    /// Invincible         16            Decimal                         不可叠加 保持combo效果
    /// Revive             17            Decimal                         不可叠加 游戏失败再次重试机会
    /// AdventureCost      18            int 0=C,1=D,2=Stam              不可叠加 剧情模式消耗体力，金币值
    /// DressUpgrade       19            int upgradestar, 
    ///                                  int upgradelevel                可叠加 继续升级服装，影响分数统计
    /// CommodityDiscount  20            int discount,
    ///                                  int commoditytype               可叠加 商品折扣
    /// DormitoryFirstComeBonus 21       int CurrencyType                不可叠加 公寓系统-首见面服装
    /// SongMetalScore                   int Count 本次有几个金属数
    /// AddExBuffSocreExitTime 23        int 记分存在有效时间
    /// AddExBuffSocreCountTimes 24      int 记分存在有效次数     
    /// CoinTrebleCountDoubleTime        int 持续时间
    /// CoinTrebleCountDoubleTimes       int 持续次数
    /// 
    /// LifeTime
    /// -1
    /// -2
    /// -3
    /// -4 game over
    /// </summary>

    [ProtoBuf(Index = 1)]
    public int Source = 0;

    /// <summary>
    /// Type selects a row of the table above, and with it the meaning of Param1 and Param2.
    /// </summary>
    [ProtoBuf(Index = 2)]
    public int Type = 0;

    /// <summary>
    /// Kept as text so one field can carry an int, a decimal or a time value. Parse it according to
    /// Type.
    /// </summary>
    [ProtoBuf(Index = 3)]
    public string Param1 = ""; // int, decimal, timet

    [ProtoBuf(Index = 4)]
    public string Param2 = ""; // timet, decimal, timet

    /// <summary>
    /// Per the table, only some types may be summed with others. For ClothExp, a value of 0 means
    /// it does not stack.
    /// </summary>
    [ProtoBuf(Index = 5)]
    public bool CanOverlay = false; // can effect total

    /// <summary>
    /// Defaults to 0 when no item uid is given.
    /// </summary>
    [ProtoBuf(Index = 6)]
    public int ID = 0; // uid of item
}
