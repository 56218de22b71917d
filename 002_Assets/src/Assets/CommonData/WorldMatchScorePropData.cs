/*
 * Holds the list of SellPropInfo sale offers for world match score props.
 */
using BaseUtil;
using System.Collections.Generic;

public class WorldMatchScorePropData
{
	[ProtoBuf(Index = 1)]
	public List<SellPropInfo> PropInfoList;
}
