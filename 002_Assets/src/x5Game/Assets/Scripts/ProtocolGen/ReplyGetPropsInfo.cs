/*
 * Reply with the list of prop info and an int GetResult code.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyGetPropsInfo : ReplyMessage
{
    //处理结果
    [ProtoBuf(Index = 1)]
    public int GetResult;

    //道具信息列表
    [ProtoBuf(Index = 2)]
    public List<PropInfo> PropsInfo;
}
