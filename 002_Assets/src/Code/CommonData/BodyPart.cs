/*
 * One wearable part of an item: a slot type plus part, bundle and action names.
 */
using BaseUtil;

public class BodyPart
{
    [ProtoBuf(Index = 1)]
    public int type;
    [ProtoBuf(Index = 2)]
    public string bpt_name;
    [ProtoBuf(Index = 3)]
    public string bundle_name;
    [ProtoBuf(Index = 4)]
    public string action_name;
}
