/*
 * Couple ranking row: both partners' long ids, the female partner's nickname, head image and
 * avatar, and the couple level with its text. SimpleAvatarInfo holds only an account id.
 */
using System;
using BaseUtil;

// 情侣装排行信息
public class LoverRankInfo
{
	[ProtoBuf(Index = 1)]
	public long male_qq;
	[ProtoBuf(Index = 2)]
	public long female_qq;
	[ProtoBuf(Index = 3)]
	public string female_nick;
	[ProtoBuf(Index = 4)]
	public string female_head_img;
	[ProtoBuf(Index = 5)]
	public SimpleAvatarInfo female_avatar;
	[ProtoBuf(Index = 6)]
	public int lover_level;
	[ProtoBuf(Index = 7)]
	public string lover_level_desc;
}

public class SimpleAvatarInfo
{
	[ProtoBuf(Index = 1)]
	public long account_id;
}
