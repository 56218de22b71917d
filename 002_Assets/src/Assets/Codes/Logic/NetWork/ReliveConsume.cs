/*
 * Declares ReliveData, a serializable list of ReliveConsume entries, each pairing an int type with
 * an int num.
 */
using BaseUtil;
using System;
using System.Collections.Generic;

public class ReliveConsume
{
    [ProtoBuf(Index=1)]
    public int type;
    [ProtoBuf(Index=2)]
    public int num;
}

public class ReliveData
{
    [ProtoBuf(Index=1)]
    public List<ReliveConsume> relive_consume_list;
}
