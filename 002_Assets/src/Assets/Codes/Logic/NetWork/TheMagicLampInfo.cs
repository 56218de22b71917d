/*
 * Declares TheMagicLampInfo, a serializable int type plus a list of text segments, each with text,
 * color_text and an is_cut_off flag.
 */
using BaseUtil;
using System;
using System.Collections.Generic;

public class TheMagicLampInfo
{
    [ProtoBuf(Index=1)]
    public int type;
    [ProtoBuf(Index=2)]
    public List<TheMagicLampContent> content;
}

public class TheMagicLampContent
{
    [ProtoBuf(Index=1)]
    public string text;
    [ProtoBuf(Index=2)]
    public string color_text;
    [ProtoBuf(Index=3)]
    public bool is_cut_off;
    private int cutStringLen;
}
