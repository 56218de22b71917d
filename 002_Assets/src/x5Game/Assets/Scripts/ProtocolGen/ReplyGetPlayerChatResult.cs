/*
 * Reply with a player's chat history as ChatContentInfo entries. It also carries the avatar in
 * avata, clothRank and a result code.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyGetPlayerChatResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public List<ChatContentInfo> contentList;
    [ProtoBuf(Index = 3)]
    public AvatarInfo avata;
    [ProtoBuf(Index = 4)]
    public int clothRank;	// // 穿着服装的星级
}
