/*
 * Routes push frames by message id to handlers added with RegisterPushHandler.
 */
using System.Collections.Generic;

// 服务器推送: 不回应任何请求的消息, 按消息号交给注册的处理函数
public partial class CallCenter
{
    public delegate void PushHandler(ServerPushMessage msg);

    private readonly Dictionary<int, PushHandler> mPushHandlers = new Dictionary<int, PushHandler>();

    public void RegisterPushHandler(int msgId, PushHandler handler)
    {
        PushHandler old;
        mPushHandlers.TryGetValue(msgId, out old);
        // Adding to a null old value yields just handler; registering the same handler twice makes
        // it run twice.
        mPushHandlers[msgId] = old + handler;     // 同一推送可有多个处理函数 (喇叭窗口和神灯)
    }

    private void HandlePush(NetConnection.Event ev)
    {
        PushHandler handler;
        if (mPushHandlers.TryGetValue(ev.msgId, out handler))
            handler((ServerPushMessage)BaseUtil.ProtoBufSerializer.Deserialize(MessageRegister.GetMessageType(ev.msgId), ev.body));
    }
}
