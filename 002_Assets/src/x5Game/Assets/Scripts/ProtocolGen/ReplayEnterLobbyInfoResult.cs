/*
 * Holds the reply to entering the lobby. It carries a result code nRet, simple adv info and new
 * activity effect info.
 */
using System;
using BaseUtil;

public class ReplayEnterLobbyInfoResult : ReplyMessage
{
    [ProtoBuf(Index=1)]
    public int nRet;
    [ProtoBuf(Index=2)]
    public SimpleAdvInfo mSimpleAdvInfo;
    [ProtoBuf(Index=3)]
    public NewActivityEffecInfo mNewActEffecInfo;
}
