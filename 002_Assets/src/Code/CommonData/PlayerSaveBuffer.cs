using System;
using System.Collections.Generic;

using BaseUtil;


public class RecordOpData
{
    /// <summary>
    /// One unit is one logic frame of 1/60 s. For example, 2.5 s after the start is stored as 150.
    /// </summary>
    [ProtoBuf(Index = 1)]
    public int time; //方块出现的时间点 目前统一用游戏逻辑帧 1/60秒量化 不再浮点化+1000处理
    [ProtoBuf(Index = 2)]
    public int type; //用户计算出的方块类型 改类型是相对位置关系: -1 左边 0自己 1:右边 改type内容对后端无意义
    [ProtoBuf(Index = 3)]
    public int result; //方块分类结果 int=1。为空 value=2:none value=3:miss value=4:early 
    [ProtoBuf(Index = 4)]
    public int param; //保留 1呗playerinfo加密后存此字段 客户端读取后解密
    [ProtoBuf(Index = 5)]
    public int note_id; //方块id
}

/// <summary>
/// Compressed form of the operation record, grouped by note kind: short, long, slip and special.
/// </summary>
public class SmallRecordOpDataSet
{
    [ProtoBuf(Index = 1)]
    public List<int> short_op_list_time;
    [ProtoBuf(Index = 2)]
    public byte[] short_op_list_result;
    [ProtoBuf(Index = 3)]
    public byte[] short_op_list_param;    //result装1111 2222 3333 4444 - 装in的4种节点值

    //iTouchNoteType 触摸普通 1短 2长 3滑 4特殊 5连打 10测试用
    //直接用于统计
    [ProtoBuf(Index = 4)]
    public List<List<int>> long_op_list_time;    //连续打击的时间点 长度必为4
    /// <summary>
    /// Each inner list of long_op_list_time must hold exactly 4 times, matching the 4 result slots
    /// listed here.
    /// </summary>
    [ProtoBuf(Index = 5)]
    public byte[] long_op_list_result;       //连续打击的结果 无论是perfect还是miss均合并 长度必为4 其中0:middle 1:end 2:drop 3:redrop
    [ProtoBuf(Index = 6)]
    public byte[] long_op_list_param;  //液晶长度

    [ProtoBuf(Index = 7)]
    public List<List<int>> slip_op_list_time; //[][] 滑动操作
    [ProtoBuf(Index = 8)]
    public byte[] slip_op_list_result; //滑动的结果 result不为空 cbd :1111 2222 3333 4444 - 装in的4种节点值
    [ProtoBuf(Index = 9)]
    public byte[] slip_op_list_param; //液晶长度

    [ProtoBuf(Index = 10)]
    public List<int> special_op_list_time; //连续打击的时间点 长度必为4
    [ProtoBuf(Index = 11)]
    public byte[] special_op_list_result; //连续打击的结果 无论是perfect还是miss均合并 长度必为4 其中0:middle 1:end
    [ProtoBuf(Index = 12)]
    public byte[] special_op_list_param;
};

//压缩记录数据
public class PlayerSaveBuffer
{
    [ProtoBuf(Index = 1)]
    public PlayerInfo player_info; //2.2.0 新录像设计由于需生成servergenerateplayerinfo 需在外部由server后续处理
    /// <summary>
    /// Starts as an empty list. player_info, player_result and small_op_data_set stay null until
    /// set.
    /// </summary>
    [ProtoBuf(Index = 2)]
    public List<RecordOpData> player_op_list = new List<RecordOpData>(); //全部 PlayerInfo对应录像的op
    [ProtoBuf(Index = 3)]
    public PlayerResultInfo player_result; //2.2.0 后端结果判定改为几乎完全以前端提交sbuf为主，不再使用result判定内容 服务器实时生成playerinfo存db
    [ProtoBuf(Index = 4)]
    public SmallRecordOpDataSet small_op_data_set; //按每类做对应压缩 由后端结果产生统一的PlayerInfo
};

public class PlayerInfo
{
    /// <summary>
    /// No ProtoBuf attribute, so this flag is not encoded with PlayerInfo.
    /// </summary>
    public bool IsAcceptHeart;
}
