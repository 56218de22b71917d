/*
 * Declares SocialPeopleAround, a serializable player entry. It repeats the first four fields of
 * SocialPeopleInFate at the same indices, but frdContactType sits at Index 7 here and at 5 there,
 * after charm and openid.
 */
using System;

public class SocialPeopleAround
{
    [BaseUtil.ProtoBuf(Index=1)]
    public long qq;
    [BaseUtil.ProtoBuf(Index=2)]
    public string nick;
    [BaseUtil.ProtoBuf(Index=3)]
    public string head_img;
    [BaseUtil.ProtoBuf(Index=4)]
    public AvatarInfo avatar_info;
    [BaseUtil.ProtoBuf(Index=5)]
    public int charm;
    [BaseUtil.ProtoBuf(Index=6)]
    public string openid;
    [BaseUtil.ProtoBuf(Index=7)]
    public int frdContactType;
    [BaseUtil.ProtoBuf(Index=8)]
    public int level;
    [BaseUtil.ProtoBuf(Index=9)]
    public int tree;
    [BaseUtil.ProtoBuf(Index=10)]
    public int diamond;
    [BaseUtil.ProtoBuf(Index=11)]
    public int gold;
}
