/*
 * Reply to the pre-check before a friend request is sent. It holds a result code, the contact
 * config, and the contact_num and contact_num_buy counts.
 */
using System;
using BaseUtil;

public class ReplyAddFriendRequestPreCheck : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public ContactConfig config;
    [ProtoBuf(Index = 3)]
    public int contact_num;
    [ProtoBuf(Index = 4)]
    public int contact_num_buy;
}
