/*
 * Declares two serializable gift records. GiftItemInfo ties a player's name, image and id to a
 * gift image. GiftItemData describes a gift by its id, name, image, a price given as currency type
 * plus count, and four int values.
 */
using BaseUtil;
using System;

public class GiftItemInfo
{
    [ProtoBuf(Index=1)]
    public string player_name;
    [ProtoBuf(Index=2)]
    public string player_img_url;
    [ProtoBuf(Index=3)]
    public string gift_img_url;
    [ProtoBuf(Index=4)]
    public long player_id;
}

public class GiftItemData
{
    [ProtoBuf(Index=1)]
    public string name;
    [ProtoBuf(Index=2)]
    public int currency_type;
    [ProtoBuf(Index=3)]
    public int currency_count;
    [ProtoBuf(Index=4)]
    public int careValue;
    [ProtoBuf(Index=5)]
    public int charmValue;
    [ProtoBuf(Index=6)]
    public int id;
    [ProtoBuf(Index=7)]
    public string gift_img_url;
    [ProtoBuf(Index=8)]
    public int closed_value;
    [ProtoBuf(Index=9)]
    public int flipped_value;
}
