/*
 * Declares the serializable player-card and lover records. A UserInfoData can be built empty, from
 * a local UserInfo, which fills only playerID, or from a ReplyCardInfoResult, whose cardInfo is
 * copied field by field through reflection. LoverInfo records nest inside it through lover_infos.
 * In both classes the indices run unbroken from 1 to 0x1b.
 */
using BaseUtil;
using System;
using System.Collections.Generic;

public class UserInfoData
{
    public UserInfoData()
    {
    }

    // 本地玩家的名片(服务器没有名片时)
    public UserInfoData(UserInfo user)
    {
        // Every other field stays at its default, so name, level, lover_infos and the rest are
        // empty or zero until something else sets them.
        playerID = user.AccountID;
    }

    public UserInfoData(ReplyCardInfoResult reply)
    {
        // A null cardInfo leaves the object exactly as the parameterless constructor would.
        if (reply.cardInfo == null)
            return;
        // GetFields returns every public field, so vip_info, which has no ProtoBuf Index, is
        // copied as well. cardInfo must be an object that carries these fields, because GetValue
        // throws for an object of an unrelated type. The copy is shallow: lover_infos becomes the
        // same List instance that cardInfo holds.
        foreach (System.Reflection.FieldInfo field in typeof(UserInfoData).GetFields())
            field.SetValue(this, field.GetValue(reply.cardInfo));
    }

    public VipInfo vip_info;
    [ProtoBuf(Index=1)]
    public long playerID;
    [ProtoBuf(Index=2)]
    public string name;
    [ProtoBuf(Index=3)]
    public int gender;
    [ProtoBuf(Index=4)]
    public float level;
    [ProtoBuf(Index=5)]
    public int weekScore;
    [ProtoBuf(Index=6)]
    public int passedAdventureCount;
    [ProtoBuf(Index=7)]
    public int AdventureTotalScore;
    [ProtoBuf(Index=8)]
    public int Popularity;
    [ProtoBuf(Index=9)]
    public int clothRank;
    [ProtoBuf(Index=10)]
    public int GetFirstTimes;
    [ProtoBuf(Index=11)]
    public int GetSecondTimes;
    [ProtoBuf(Index=12)]
    public int GetThirdTimes;
    [ProtoBuf(Index=13)]
    public string sign;
    [ProtoBuf(Index=14)]
    public AvatarInfo Avatar;
    [ProtoBuf(Index=15)]
    public int starSum;
    /// <summary>
    /// From 16 on the indices are written in hex except 20, yet the sequence stays consecutive:
    /// 0x13 is 19, then 20, then 0x15 is 21.
    /// </summary>
    [ProtoBuf(Index=0x10)]
    public int weekChallengedNum;
    [ProtoBuf(Index=0x11)]
    public int contact_type;
    [ProtoBuf(Index=0x12)]
    public string head_image;
    [ProtoBuf(Index=0x13)]
    public int station_id;
    [ProtoBuf(Index=20)]
    public int curr_week_win_count;
    [ProtoBuf(Index=0x15)]
    public int total_win_count;
    [ProtoBuf(Index=0x16)]
    public List<LoverInfo> lover_infos;
    [ProtoBuf(Index=0x17)]
    public int amity;
    [ProtoBuf(Index=0x18)]
    public long marriage_session_id;
    [ProtoBuf(Index=0x19)]
    public int amity_level;
    [ProtoBuf(Index=0x1a)]
    public string amity_level_desc;
    [ProtoBuf(Index=0x1b)]
    public string head_image_hd;
}

public class LoverInfo
{
    [ProtoBuf(Index=1)]
    public long accid;
    [ProtoBuf(Index=2)]
    public string nick;
    [ProtoBuf(Index=3)]
    public int sex;
    [ProtoBuf(Index=4)]
    public int level;
    [ProtoBuf(Index=5)]
    public AvatarInfo avatar_info;
    [ProtoBuf(Index=6)]
    public string head_image;
    [ProtoBuf(Index=7)]
    public int charm;
    [ProtoBuf(Index=8)]
    public int love_exp;
    [ProtoBuf(Index=9)]
    public int love_level;
    [ProtoBuf(Index=10)]
    public string love_level_desc;
    [ProtoBuf(Index=11)]
    public time_t marriage_time;
    [ProtoBuf(Index=12)]
    public string love_note;
    [ProtoBuf(Index=13)]
    public time_t hide_marriage_end_time;
    [ProtoBuf(Index=14)]
    public int hide_marriage_price;
    [ProtoBuf(Index=15)]
    public int hide_marriage_price_type;
    [ProtoBuf(Index=0x10)]
    public int hide_marriage_duration;
    [ProtoBuf(Index=0x11)]
    public string male_ring_img;
    [ProtoBuf(Index=0x12)]
    public string female_ring_img;
    [ProtoBuf(Index=0x13)]
    public int week_love_exp;
    [ProtoBuf(Index=20)]
    public int charm_share_rate;
    [ProtoBuf(Index=0x15)]
    public int next_level_charm_share_rate;
    [ProtoBuf(Index=0x16)]
    public AvatarInfo male_avatar;
    [ProtoBuf(Index=0x17)]
    public AvatarInfo female_avatar;
    [ProtoBuf(Index=0x18)]
    public int next_love_level;
    [ProtoBuf(Index=0x19)]
    public string lover_card_background_url;
    [ProtoBuf(Index=0x1a)]
    public string head_image_hd;
}
