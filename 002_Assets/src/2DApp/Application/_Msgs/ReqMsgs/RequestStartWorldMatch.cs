/*
 * List of partner account ids sent to start a world match; StartWorldMatchWithOrder fills it.
 */
using System.Collections.Generic;

public class RequestStartWorldMatch : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public List<long> partners;
}
