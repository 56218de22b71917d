/*
 * Defines test requests: an echo with a requested reply length, plus sending unknown and incorrect
 * messages, each answered through a ResultType callback.
 */
using System;

public interface ITest
{
    void Echo(int type, int reply_length, string message, EchoResultCallback callback);
    void SendUnknownMessage(string s, Action<CallCenter.ResultType, ReplyMessage> cb);
    void SendIncorrectMessage(MessageDef msgId, string s, System.Action<CallCenter.ResultType, ReplyMessage> cb);
}

public delegate void EchoResultCallback(CallCenter.ResultType result, ReplyTestEcho reply);
