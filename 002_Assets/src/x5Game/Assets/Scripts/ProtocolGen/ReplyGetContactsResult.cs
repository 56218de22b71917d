/*
 * Reply with the contact list and a TotalCount. TotalCount is sent as its own field, apart from
 * the list's length.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyGetContactsResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public int TotalCount;
    [ProtoBuf(Index = 3)]
    public List<ContactInfo> Contacts;
}
