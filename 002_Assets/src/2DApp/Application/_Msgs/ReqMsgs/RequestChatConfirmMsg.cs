/*
 * Sends a List of long message ids as repeated field 1, so several messages are confirmed in one
 * request.
 */
using System.Collections.Generic;

// 确认消息收到
public class RequestChatConfirmMsg : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public List<long> msg_ids;	 ///< 消息唯一ID
}
