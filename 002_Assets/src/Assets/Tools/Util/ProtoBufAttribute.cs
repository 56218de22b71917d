using System;

namespace BaseUtil
{
    // 标记消息字段: Index 为该字段在协议(protocol buffers)中的编号
    [AttributeUsage(AttributeTargets.Field)]
    public class ProtoBufAttribute : Attribute
    {
        /// <summary>
        /// Field number on the wire, shifted left 3 to form the key. It must be unique within the
        /// message.
        /// </summary>
        public int Index;
    }
}
