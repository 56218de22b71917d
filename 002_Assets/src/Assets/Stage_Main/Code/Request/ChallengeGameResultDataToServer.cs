/*
 * Challenge game result sent to the server: the compressed save buffer, song and difficulty, game
 * mode, used effects, the encoded result buffer, platform end data, optional checksums and
 * judgement counts.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ChallengeGameResultDataToServer
{
    [ProtoBuf(Index = 1)]
    public byte[] player_save_buffer_binary; //2B.PlayerSaveBuffer 统一压缩发送 支持动态加载16位音符

    [ProtoBuf(Index = 2)]
    public int song_id; // 如果gamemode = 0 此项无效

    [ProtoBuf(Index = 3)]
    public int song_score; // 客户端计算的歌曲分数 可作废
    [ProtoBuf(Index = 4)]
    public int difficulty;  // 如果gamemode = 0 此项无效
    [ProtoBuf(Index = 5)]
    public int game_mode;  //游戏模式，详见GameMode结构

    /// <summary>
    /// This list starts empty, like FTCheck, so a sender that adds nothing still sends a non-null
    /// list.
    /// </summary>
    [ProtoBuf(Index = 6)]
    public List<InGameEffectData> used_effect_items = new List<InGameEffectData>(); // 游戏中用到且有有效值的道具效果数据

    [ProtoBuf(Index = 7)]
    public int game_rank; // 客户端判定出的游戏结果等级 作废

    [ProtoBuf(Index = 8)]
    public byte[] player_result_buffer; //把PlayerResult用水果机编码处理过 前后端都做编解码处理(前端处理如前端断线输了只提交这个编码处理的buffer ,
    //后端收到此类型blob做特殊处理:只提交了PalyerResult若有结果而PlayerSaveBuffer无结果且laststamp不为0,则用PlayerResult分数 》 运行时生成PlayerSaveBuffer json到cached/json_bufferxxxxx

    [ProtoBuf(Index = 9)]
    public TencentGameEndData tencent_data;

    [ProtoBuf(Index = 10)]
    public int BufferChecksumOrig;//可选，确保数据缓冲在网络传输时无异常 没传为0 配置不开启请求不上传 reserved
    [ProtoBuf(Index = 11)]
    public int BufferChecksumEncrypt;//可选，确保数据缓冲在网络传输时无异常 没传为0 配置不开启请求不上传
    [ProtoBuf(Index = 12)]
    public List<byte> FTCheck = new List<byte>();//可选，确保数据缓冲在网络传输时无异常 没传为0 配置不开启请求不上传
    /// <summary>
    /// The judgement tallies perfect, great and miss close the message at indexes 13 to 15.
    /// </summary>
    [ProtoBuf(Index = 13)]
    public int perfect_count;
    [ProtoBuf(Index = 14)]
    public int great_count;
    [ProtoBuf(Index = 15)]
    public int miss_count;
}
