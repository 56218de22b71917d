/*
 * Reply with a result code and the starting avatar info for male and for female.
 */
using System;
using BaseUtil;

public class ReplyAvatarInitInfo : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int nRet;
	[ProtoBuf(Index=2)]
	public AvatarInfo male_info;
	[ProtoBuf(Index=3)]
	public AvatarInfo female_info;
}
