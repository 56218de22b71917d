// 所有网络消息的基类: 消息体按字段的 [ProtoBuf(Index = N)] 编码
public class RequestMessage
{
    public RequestMessage()
    {
    }

    // 测试用: 以指定的消息号发送(见 Test.IncorrectMessage)
    public RequestMessage(int msgId)
    {
        MsgId = msgId;
    }

    // 0: 由 MessageRegister 注册的消息号决定
    public int MsgId;
}

public class ReplyMessage
{
}

public class ServerPushMessage : ReplyMessage
{
}
