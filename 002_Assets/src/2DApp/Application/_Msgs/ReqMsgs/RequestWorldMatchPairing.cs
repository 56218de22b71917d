/*
 * Pairing request that RequestWorldMatchPairing fills from difficulty, reward type and partner
 * ids.
 */
using System.Collections.Generic;

public class RequestWorldMatchPairing : RequestMessage
{
    [BaseUtil.ProtoBuf(Index = 1)]
	public int Difficulty;
	[BaseUtil.ProtoBuf(Index = 2)]
	public int RewardType;
	[BaseUtil.ProtoBuf(Index = 3)]
	public List<long> partners;
}
