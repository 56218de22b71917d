/*
 * Reply to reading a challenge message. It holds a result code, the message id, and the updated
 * friendship point and gold totals.
 */
using System;
using BaseUtil;

public class ReplyReadChallengeMsg : ReplyMessage
{
	//处理结果
	[ProtoBuf(Index=1)]
	public int nRet;
		
	//挑战消息编号
	[ProtoBuf(Index=2)]
	public long ChallengeMsgId;
		
	//当前累计友情点数
	[ProtoBuf(Index=3)]
	public int TotalFriendShipPoint;
		
	//当前累计金币数
	[ProtoBuf(Index=4)]
	public int TotalGold;
}
