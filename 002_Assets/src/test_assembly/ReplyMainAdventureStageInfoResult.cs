/*
 * Reply with a MainStageDesc list, Ret and passed count; table id Reply_MainAdventureInfoResult.
 */
using System.Collections.Generic;

public class ReplyMainAdventureStageInfoResult : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public List<MainStageDesc> RankInfos;
	[BaseUtil.ProtoBuf(Index=2)]
	public int Ret;
	[BaseUtil.ProtoBuf(Index=3)]
	public int nPassedCount;
}
