using BaseUtil;
using BaseUtilV2;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

internal class RecordShowInfo
{
    [ProtoBuf(Index=2)]
    public int rcd_info_difficulty;
    [ProtoBuf(Index=4)]
    public string rcd_info_save_date;
    [ProtoBuf(Index=1)]
    public string rcd_info_song_name;
    [ProtoBuf(Index=3)]
    public string rcd_info_player_name;
}

internal class RecordSaveGameResultInfo
{
    [ProtoBuf(Index=6)]
    public int total_score;
    [ProtoBuf(Index=7)]
    public int friend_point;
    [ProtoBuf(Index=1)]
    public int result_random_action;
    [ProtoBuf(Index=4)]
    public bool is_go_gift;
    [ProtoBuf(Index=3)]
    public bool result_new_record;
    [ProtoBuf(Index=8)]
    public int gold;
    [ProtoBuf(Index=2)]
    public bool result_is_complete;
    [ProtoBuf(Index=9)]
    public int exp;
    [ProtoBuf(Index=5)]
    public int week_rank;
}

internal class RecordSaveGameStartInfo
{
    [ProtoBuf(Index=1)]
    public int game_mode;
    [ProtoBuf(Index=5)]
    public int challenge_type;
    [ProtoBuf(Index=2)]
    public int adventrue_id;
    [ProtoBuf(Index=4)]
    public int level_index;
    [ProtoBuf(Index=3)]
    public string adventure_name;
    [ProtoBuf(Index=7)]
    public int difficulty;
    [ProtoBuf(Index=6)]
    public int level_id;
    [ProtoBuf(Index=8)]
    public int condition_type;
    [ProtoBuf(Index=9)]
    public List<string> condition_params;
    [ProtoBuf(Index=10)]
    public List<InGameEffectData> player_equipped_items;
}

public class HeadImageInfo
{
    [ProtoBuf(Index=1)]
    public long playerId;
    [ProtoBuf(Index=2)]
    public string url;
    public HeadImageInfo()
    {
    }
}

public class WorldMatchAuxDisplayInfo
{
    [ProtoBuf(Index=6)]
    public int rewardScore;
    [ProtoBuf(Index=1)]
    public List<HeadImageInfo> playerPartners;
    [ProtoBuf(Index=2)]
    public List<HeadImageInfo> rivalPartners;
    [ProtoBuf(Index=5)]
    public int winMoney;
    [ProtoBuf(Index=7)]
    public List<int> partnersCharm;
    [ProtoBuf(Index=3)]
    public string songName;
    [ProtoBuf(Index=4)]
    public int moneyType;
    public WorldMatchAuxDisplayInfo()
    {
    }
}

internal class RecordSaveBuffer
{
    [ProtoBuf(Index=4)]
    public RecordShowInfo video_show_info;
    [ProtoBuf(Index=1)]
    public RecordSaveGameStartInfo start_info;
    [ProtoBuf(Index=2)]
    public List<PlayerSaveBuffer> player_data;
    [ProtoBuf(Index=5)]
    public WorldMatchAuxDisplayInfo worldMatchAuxDisplayInfo;
    [ProtoBuf(Index=3)]
    public RecordSaveGameResultInfo result_info;
    [ProtoBuf(Index=7)]
    public int worldVSResultState;
    [ProtoBuf(Index=6)]
    public VersusResultDataInfo worldVSResult;
}

internal class SmallRecordOpData
{
    [ProtoBuf(Index=2)]
    public byte result;
    [ProtoBuf(Index=1)]
    public int time;
    [ProtoBuf(Index=3)]
    public byte param;
    [ProtoBuf(Index=4)]
    public int id;
}

internal partial class RecordDataCompare : IComparer<RecordOpData>
{
    public RecordDataCompare()
    {
    }

    public int Compare(RecordOpData x, RecordOpData y)
    {
        return x.time.CompareTo(y.time);
    }
}

internal partial class SmallRecordOpDataCompare : IComparer<SmallRecordOpData>
{
    public SmallRecordOpDataCompare()
    {
    }

    public int Compare(SmallRecordOpData x, SmallRecordOpData y)
    {
        return x.time.CompareTo(y.time);
    }
}

public class RecordPlayer
{
    private const int m_local_seat_id = 1;
    private const int m_max_rcd_num = 30;
    private Dictionary<int, List<RecordOpData>> m_record_op_data;
    private bool m_is_normal_mode;
    private CoreGame m_game;
    private bool m_is_pause;
    private int m_result_random_action;
    private bool m_is_go_gift;
    private bool m_result_is_complete;
    private bool m_is_new_record;
    private int m_week_rank;
    private int m_total_score;
    private int m_friend_point;
    private int m_gold;
    private int m_exp;
    private bool m_is_first_update;

    public RecordPlayer()
    {
    }

    public void init(CoreGame game, bool is_normal_mode)
    {
    }

    public void update(int t)
    {
    }

    public void handleNoteEvent(GameNote note, NoteResult result, object param)
    {
    }

    public void handleSpecialOpEvent(SpecialOpType type, int param)
    {
    }

    private void sendNoteResultToLogic(RecordOpData record_data)
    {
    }

    private void sendSpecialOpToLogic(RecordOpData record_data)
    {
    }

    public void saveRecord(string file_name)
    {
    }

    public void addDummyPlayerOp(int seat_id, List<DummyPlayerOp> dummy_op_list)
    {
    }

    public void getDummyPlayerOp(int seat_id, List<DummyPlayerOp> dummy_op_list, bool from_record)
    {
    }

    public void getPlayerSaveBuffer(int seat_id, PlayerSaveBuffer player_save_buffer)
    {
    }

    public void pause()
    {
    }

    private void recordData(int seat_id, RecordOpData record_data)
    {
    }

    public void clearRefGameRes()
    {
    }

    private void CorrectNoteID()
    {
    }

    public int ResultRandomAction
    {
        set
        {
        }
    }

    public bool IsGoGift
    {
        set
        {
        }
    }

    public bool ResultIsComplete
    {
        set
        {
        }
    }

    public bool IsNewRecord
    {
        set
        {
        }
    }

    public int WeekRank
    {
        set
        {
        }
    }

    public int TotalScore
    {
        set
        {
        }
    }

    public int FriendPoint
    {
        set
        {
        }
    }

    public int Gold
    {
        set
        {
        }
    }

    public int Exp
    {
        set
        {
        }
    }
}
