/*
 * Holds the list of SellPropInfo sale offers for stamina props.
 */
using BaseUtil;
using System.Collections.Generic;

public class StaminaPropData
{
	[ProtoBuf(Index=1)]
	public List<SellPropInfo> PropInfoList;
}
