/*
 * Reply to sending a heart to a friend. It holds the friend's account id, the next allowed time
 * and a result code. It also returns the player's friendship points, the lottery count and the
 * canShare flag.
 */
using System;
using BaseUtil;

public class ReplySendHeartResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public long FriendAccid;		// 被强一播放心动的玩家ID
    [ProtoBuf(Index = 2)]
    public time_t NextTime;			// 下次播放心动的时间
    [ProtoBuf(Index = 3)]
    public int nRet;
    [ProtoBuf(Index = 4)]
    public int friendShipPoint;    // 当前玩家拥有的友情点数
    [ProtoBuf(Index = 5)]
    public int lotteryTimes;       // 累计抽奖次数
    [ProtoBuf(Index = 6)]
    public bool canShare;          // 是否可以分享（第五次播放时才可以分享，其余情况下为false）
}
