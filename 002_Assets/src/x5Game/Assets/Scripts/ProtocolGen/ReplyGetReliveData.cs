/*
 * Reply with relive data at Index 1 and the ret result code at Index 2.
 */
using System;
using BaseUtil;

public class ReplyGetReliveData : ReplyMessage
{
    [ProtoBuf(Index = 1)] 
    public ReliveData relive_data;

	[ProtoBuf(Index=2)]
	public int ret;
}
