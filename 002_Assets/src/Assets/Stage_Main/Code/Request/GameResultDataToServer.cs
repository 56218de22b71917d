/*
 * Adventure stage result for the server: adventure and stage ids, song and difficulty, a
 * completion flag, scores, rank, used effects, mode, the encoded result buffer, initial score,
 * platform end data, optional checksums and judgement counts.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class GameResultDataToServer
{
    [ProtoBuf(Index = 1)]
    public int AdventureID;
    [ProtoBuf(Index = 2)]
    public int StageIndex;
    [ProtoBuf(Index = 3)]
    public int SongID;
    [ProtoBuf(Index = 4)]
    public int Songdiff;
    [ProtoBuf(Index = 5)]
    public bool IsCompleted;
    [ProtoBuf(Index = 6)]
    public int Score;
    [ProtoBuf(Index = 7)]
    public int SongScore;
    [ProtoBuf(Index = 8)]
    public int Rank;
    /// <summary>
    /// UsedEffectItems has no initializer, unlike FTCheck, so it is null until it is assigned.
    /// </summary>
    [ProtoBuf(Index = 9)]
    public List<InGameEffectData> UsedEffectItems;
    [ProtoBuf(Index = 10)]
	public int gameMode;
    [ProtoBuf(Index = 11)]
	public byte[] player_result_buffer;
    [ProtoBuf(Index = 12)]
    public int scoreInit;
    [ProtoBuf(Index = 13)]
    public TencentGameEndData tencent_data;
	
	[ProtoBuf(Index = 14)]
	public int BufferChecksumOrig;//可选，确保数据缓冲在网络传输时无异常 没传为0 配置不开启请求不上传 reserved
	[ProtoBuf(Index = 15)]
	public int BufferChecksumEncrypt;//可选，确保数据缓冲在网络传输时无异常 没传为0 配置不开启请求不上传
	[ProtoBuf(Index = 16)]
	public List<byte> FTCheck = new List<byte>();//可选，确保数据缓冲在网络传输时无异常 没传为0 配置不开启请求不上传
    /// <summary>
    /// The judgement counts here use indexes 17 to 19, not the 13 to 15 of the challenge message.
    /// </summary>
    [ProtoBuf(Index = 17)]
    public int perfect_count;
    [ProtoBuf(Index = 18)]
    public int great_count;
    [ProtoBuf(Index = 19)]
    public int miss_count;
};
