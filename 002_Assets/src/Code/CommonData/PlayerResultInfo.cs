/*
 * Client-side result tally for one seat, embedded in PlayerSaveBuffer as player_result: the song
 * score, judgement counts and a rank.
 */
using System;

using BaseUtil;


public class PlayerResultInfo
{
    [ProtoBuf(Index = 1)]
    public int seat_id; //赛道索引
    [ProtoBuf(Index = 2)]
    public int result_song_score;   //客户端计算的分数 前后端都要算分数，但只提交PSB
    [ProtoBuf(Index = 3)]
    public int result_perfect;      //客户端统计的perfect
    [ProtoBuf(Index = 4)]
    public int result_great;    //客户端统计的great
    [ProtoBuf(Index = 5)]
    public int result_miss; //客户端统计的miss /此次user_progress次数
    [ProtoBuf(Index = 6)]
    public int result_rank; //客户端计算的结果评价，0~6
};
