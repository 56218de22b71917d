/*
 * Reply with adventure info: main adventure data, a list of limited adventures, cumulative rank
 * data, a result code named Ret, and a resource number for the client to check against its own.
 */
using System;
using System.Collections.Generic;
using BaseUtil;
using UnityEngine;

public class ReplyAdvInfoResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public MainAdventureData main_data;
    [ProtoBuf(Index = 2)]
    public List<LimitedAdventureData> limited_list;
    [ProtoBuf(Index = 3)]
    public CumulativeRankData rank_data;
    [ProtoBuf(Index = 4)]
    public int Ret;
    [ProtoBuf(Index = 5)]
    public int ResourceVersion; // 资源号, 若客户端与此资源号不同, 则需要重新下载资源
}
