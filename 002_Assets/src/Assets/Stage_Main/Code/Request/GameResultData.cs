/*
 * Generic game result: song, difficulty, score, rank, mode, initial score, effect list, note
 * results, platform end data, two checksums, fever time bytes and judgement counts.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class GameResultData
{
    [ProtoBuf(Index = 1)]
    public int song_id;
    [ProtoBuf(Index = 2)]
    public int song_diff;
    [ProtoBuf(Index = 3)]
    public int song_score;
    [ProtoBuf(Index = 4)]
    public int song_rank;
    [ProtoBuf(Index = 5)]
    public int game_mode;
    [ProtoBuf(Index = 6)]
    public int score_init;
    /// <summary>
    /// effect_list starts as an empty list, so code can add to it at once.
    /// </summary>
    [ProtoBuf(Index = 7)]
    public List<InGameEffectData> effect_list = new List<InGameEffectData>();
    [ProtoBuf(Index = 8)]
    public byte[] note_result;
    [ProtoBuf(Index = 9)]
    public TencentGameEndData tencent_data;
    [ProtoBuf(Index = 10)]
    public int check_sum_orig;
    [ProtoBuf(Index = 11)]
    public int check_sum_encrypt;
    /// <summary>
    /// Unlike effect_list, this list has no initializer and stays null until it is assigned.
    /// </summary>
    [ProtoBuf(Index = 12)]
    public List<byte> fever_time_result;
    [ProtoBuf(Index = 13)]
    public int perfect_count;
    [ProtoBuf(Index = 14)]
    public int great_count;
    [ProtoBuf(Index = 15)]
    public int miss_count;
}
