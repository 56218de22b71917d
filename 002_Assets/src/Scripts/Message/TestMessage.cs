/*
 * Defines two test request messages: one carrying a single string field, and one built from a
 * given message id, which it also keeps.
 */
using UnityEngine;
using BaseUtil;
using System;
using System.Net.Sockets;

namespace Test
{
    public class UnknownMessage : RequestMessage
    {
        [ProtoBuf(Index = 1)]       // 测试字符串
        public string Value;
    }

    public class IncorrectMessage : RequestMessage
    {
        private int clsId;   // 用来测试类型错误消息

        [ProtoBuf(Index = 1)]       // 测试字符串
        public string Value;

        public IncorrectMessage(MessageDef msgId): base((int)msgId)
        {
            clsId = (int)msgId;
        }
    }
}
