/*
 * Prop record: id, price type and price, quantity, icon name, description, and the
 * InGameEffectData it applies.
 */
using System;
using BaseUtil;

public class PropInfo
{
	[ProtoBuf(Index=1)]
	public int Id;
	[ProtoBuf(Index=2)]
	public int PriceType;
	[ProtoBuf(Index=3)]
	public int Price;
	[ProtoBuf(Index=4)]
	public int Num;
	[ProtoBuf(Index=5)]
	public string IconName;
	[ProtoBuf(Index=6)]
	public string Description;
	[ProtoBuf(Index=7)]
	public InGameEffectData EffectData;
}
