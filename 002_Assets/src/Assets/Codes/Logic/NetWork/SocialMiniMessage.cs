/*
 * Declares chat and nearby-player records; ChatContentInfo sends only PlayerId and Text and maps
 * them onto chat-view members.
 */
using BaseUtil;
using System;

public class MiniMsgContent
{
}

public class MiniMsgInfo
{
    [ProtoBuf(Index=1)]
    public long MiniMsgId;
    [ProtoBuf(Index=2)]
    public long PlayerId;
    [ProtoBuf(Index=3)]
    public string HeadIcon;
    [ProtoBuf(Index=4)]
    public string NickName;
    [ProtoBuf(Index=5)]
    public time_t LastTime;
    [ProtoBuf(Index=6)]
    public MiniMsgContent MiniMsgData;
}

public class NearbyPlayerInfo
{
    [ProtoBuf(Index=1)]
    public long PlayerId;
    [ProtoBuf(Index=2)]
    public string HeadIcon;
    [ProtoBuf(Index=3)]
    public string NickName;
    [ProtoBuf(Index=4)]
    public int Score;
    [ProtoBuf(Index=5)]
    public int Level;
    [ProtoBuf(Index=6)]
    public int DressRank;
    [ProtoBuf(Index=7)]
    public int Distance;
}

public class ChatContentInfo
{
    [ProtoBuf(Index=1)]
    public long PlayerId;
    [ProtoBuf(Index=2)]
    public string Text;

    // 以下不在协议中: 聊天界面的叫法, 发送者即PlayerId, 内容即一段文字Text
    public uint mSourceUid { get { return (uint)PlayerId; } set { PlayerId = value; } }
    /// <summary>
    /// Each get builds a new one-element text array, so changing the returned array leaves Text
    /// alone. Set keeps only the first element's mText, stores null for an empty array and throws
    /// on a null array.
    /// </summary>
    public MsgContentInfo[] mContentChild
    {
        get { return new MsgContentInfo[] { new MsgContentInfo { mType = (int)MSG_TYPE.MSG_TYPE_TEXT, mText = Text } }; }
        set { Text = value.Length > 0 ? value[0].mText : null; }
    }
    public uint mTargetUid;
    public int mSendTime;
    public int mReceiveTime;
    public long mId;
    public int mContentType;
}
