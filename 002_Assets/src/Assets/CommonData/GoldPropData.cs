/*
 * Holds the list of SellPropInfo sale offers for gold props.
 */
using BaseUtil;
using System.Collections.Generic;

public class GoldPropData
{
	[ProtoBuf(Index=1)]
	public List<SellPropInfo> PropInfoList;
}
