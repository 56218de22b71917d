/*
 * Declares the serializable contact records: ContactInfo for one contact, ContactConfig with four
 * contact-count and purchase ints, and ContactRequestInfo for a request. Each class stands alone
 * and none nests another. Times use time_t, and ids and mailid are long.
 */
using BaseUtil;
using System;

public class ContactInfo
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
    public int charm;
    [ProtoBuf(Index=6)]
    public int cloth_rank;
    [ProtoBuf(Index=7)]
    public AvatarInfo avatar_info;
    [ProtoBuf(Index=8)]
    public int star_sum;
    [ProtoBuf(Index=9)]
    public int login_bonus_type;
    [ProtoBuf(Index=10)]
    public string head_img;
    /// <summary>
    /// is_accept_heart is a bool, paired with a time_t for the next send time rather than a
    /// countdown number.
    /// </summary>
    [ProtoBuf(Index=11)]
    public bool is_accept_heart;
    [ProtoBuf(Index=12)]
    public time_t next_send_heart_time;
    [ProtoBuf(Index=13)]
    public int contact_type;
}

public class ContactConfig
{
    [ProtoBuf(Index=1)]
    public int contact_num_default;
    [ProtoBuf(Index=2)]
    public int contact_num_max;
    [ProtoBuf(Index=3)]
    public int contact_num_buy_num;
    [ProtoBuf(Index=4)]
    public int contact_num_buy_price;
}

public class ContactRequestInfo
{
    [ProtoBuf(Index=1)]
    public int request_type;
    [ProtoBuf(Index=2)]
    public long mailid;
    [ProtoBuf(Index=3)]
    public string nick_name;
    /// <summary>
    /// The indices skip 4: nick_name is at 3 and head_img is at 5.
    /// </summary>
    [ProtoBuf(Index=5)]
    public string head_img;
    [ProtoBuf(Index=6)]
    public long accid;
    [ProtoBuf(Index=7)]
    public string text;
    [ProtoBuf(Index=8)]
    public time_t create_time;
    [ProtoBuf(Index=9)]
    public long marriage_session_id;
    [ProtoBuf(Index=10)]
    public int FdContactType;
}
