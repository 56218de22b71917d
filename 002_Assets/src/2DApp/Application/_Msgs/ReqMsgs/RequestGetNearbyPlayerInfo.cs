/*
 * Asks about nearby players by sending a list of their openid strings.
 */
using System.Collections.Generic;

public class RequestGetNearbyPlayerInfo : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public List<string> openid_list;  ///< 对方的openid数组
}
