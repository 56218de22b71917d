/*
 * Request to equip or unequip a given item type.
 */
using BaseUtil;

public class ItemEquipParam
{
	[ProtoBuf(Index = 1)]
	public int ItemType;
	[ProtoBuf(Index = 2)]
	public bool Equip;
}
