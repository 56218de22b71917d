/*
 * Reply to an astrology draw. It holds a result code, the rewards drawn and the draw type. It also
 * returns refreshed friendship points, Game_money, Diamond, and HP with its recovery time and
 * speed. Magic lamp info, item templates, world_match_score and the next free draw time follow.
 * Indices 1 to 12 match Reply_DrawFriendShipBonusResult by name, except that Index 4 is DrawType
 * here and DrawCount there.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyDrawNewAstroloyTypeListResult : ReplyMessage
{
    //处理结果
    [ProtoBuf(Index = 1)]
    public int nRet;

    //抽到的奖品列表
    [ProtoBuf(Index = 2)]
    public List<LotteryRewardInfo> RewardList;

    //目前拥有的友情点数
    [ProtoBuf(Index = 3)]
    public int FriendShipPoint;

    //抽奖类型
    [ProtoBuf(Index = 4)]
    public int DrawType;

    //目前拥有的符玉数
    [ProtoBuf(Index = 5)]
    public int Game_money;

    //目前拥有的钻石数
    [ProtoBuf(Index = 6)]
    public int Diamond;

    //目前血量
    [ProtoBuf(Index = 7)]
    public int HP;

    //血量最近恢复时间
    [ProtoBuf(Index = 8)]
    public time_t LastRecover;

    //血量恢复速度
    [ProtoBuf(Index = 9)]
    public int hpRecoverSpeed;

    //目前阿拉丁神灯信息
    [ProtoBuf(Index = 10)]
    public List<TheMagicLampInfo> magicLampInfoList;

	//本次抽奖额外需要的物品信息模板
	[ProtoBuf(Index = 11)]
	public List<ItemTemplate> itemTemplateList;
	[ProtoBuf(Index = 12)]
	public int world_match_score;	// 抽到的英雄赛积分数
    [ProtoBuf(Index = 13)]
    public time_t nextFreeRaffleTime;//下次星宫免费抽奖倒计时
}
