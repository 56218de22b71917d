using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace BaseUtil
{
    // 按字段的 [ProtoBuf(Index = N)] 把消息编码为 protocol buffers:
    //   int/long/bool/枚举 -> varint, float -> fixed32, string/byte[] -> 长度前缀,
    //   time_t -> varint(秒), 类 -> 嵌套消息, List<T> -> 重复字段(每个元素一个字段),
    //   List<List<T>> 的内层列表 -> 嵌套消息(字段1重复), Dictionary<K,V> -> 重复的嵌套消息 {1: key, 2: value}
    public static class ProtoBufSerializer
    {
        /// <summary>
        /// Wire types form the low three bits of every key.
        /// </summary>
        private const int WT_VARINT = 0;
        private const int WT_FIXED64 = 1;
        private const int WT_LENGTH = 2;
        private const int WT_FIXED32 = 5;

        private class FieldDesc
        {
            public int index;
            public FieldInfo field;
        }

        /// <summary>
        /// Reflected fields per type, sorted by index. The lock keeps concurrent first uses from
        /// corrupting the dictionary.
        /// </summary>
        private static readonly Dictionary<Type, List<FieldDesc>> sFields = new Dictionary<Type, List<FieldDesc>>();

        private static List<FieldDesc> GetFields(Type type)
        {
            lock (sFields)
            {
                List<FieldDesc> list;
                if (sFields.TryGetValue(type, out list))
                    return list;
                list = new List<FieldDesc>();
                foreach (FieldInfo fi in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    ProtoBufAttribute attr = (ProtoBufAttribute)Attribute.GetCustomAttribute(fi, typeof(ProtoBufAttribute));
                    if (attr != null)
                        list.Add(new FieldDesc { index = attr.Index, field = fi });
                }
                // Fields are written in ascending index order.
                list.Sort((a, b) => a.index.CompareTo(b.index));
                sFields[type] = list;
                return list;
            }
        }

        public static byte[] Serialize(object msg)
        {
            MemoryStream ms = new MemoryStream();
            WriteMessage(ms, msg);
            return ms.ToArray();
        }

        public static object Deserialize(Type type, byte[] data)
        {
            return ReadMessage(type, data, 0, data.Length);
        }

        #region 编码
        private static void WriteMessage(Stream s, object msg)
        {
            foreach (FieldDesc fd in GetFields(msg.GetType()))
            {
                object value = fd.field.GetValue(msg);
                // Null fields are omitted. On decode they keep their initializer value, except
                // lists and dictionaries, which become empty.
                if (value != null)
                    WriteField(s, fd.index, fd.field.FieldType, value);
            }
        }

        private static void WriteField(Stream s, int index, Type type, object value)
        {
            if (type != typeof(byte[]) && (IsList(type) || IsDictionary(type)))
            {
                // Each list element or dictionary pair repeats the field number. An empty
                // container writes nothing.
                Type elem = IsList(type) ? type.GetGenericArguments()[0] : null;
                foreach (object item in (IEnumerable)value)
                {
                    if (elem != null)
                        WriteSingle(s, index, elem, item);
                    else
                        WriteSingle(s, index, typeof(MapEntry), MapEntry.From(item));
                }
                return;
            }
            WriteSingle(s, index, type, value);
        }

        private static void WriteSingle(Stream s, int index, Type type, object value)
        {
            if (type == typeof(float))
            {
                // Key is index << 3 | wire type, e.g. float field 3 gives 0x1D.
                WriteVarint(s, (ulong)((index << 3) | WT_FIXED32));
                s.Write(BitConverter.GetBytes((float)value), 0, 4);
            }
            else if (IsVarint(type))
            {
                WriteVarint(s, (ulong)((index << 3) | WT_VARINT));
                // Negative int or long values pass through ulong, so -1 takes ten bytes.
                WriteVarint(s, ToVarint(type, value));
            }
            else
            {
                byte[] bytes;
                if (type == typeof(string))
                    bytes = Encoding.UTF8.GetBytes((string)value);
                else if (type == typeof(byte[]))
                    bytes = (byte[])value;
                else if (type == typeof(MapEntry))
                {
                    MemoryStream inner = new MemoryStream();
                    ((MapEntry)value).Write(inner);
                    bytes = inner.ToArray();
                }
                else if (IsList(type))
                {
                    // 列表的列表: 内层列表作为嵌套消息, 元素是它的字段 1
                    MemoryStream inner = new MemoryStream();
                    if (value != null)
                        WriteField(inner, 1, type, value);
                    bytes = inner.ToArray();
                }
                else
                {
                    MemoryStream inner = new MemoryStream();
                    if (value != null)
                        WriteMessage(inner, value);
                    bytes = inner.ToArray();
                }
                WriteVarint(s, (ulong)((index << 3) | WT_LENGTH));
                // Nested content is buffered first because its length must precede it.
                WriteVarint(s, (ulong)bytes.Length);
                s.Write(bytes, 0, bytes.Length);
            }
        }

        private static ulong ToVarint(Type type, object value)
        {
            if (type == typeof(bool))
                return (bool)value ? 1UL : 0UL;
            if (type == typeof(time_t))
                return (ulong)((time_t)value).ToSeconds();
            if (type == typeof(ulong))
                return (ulong)value;
            return (ulong)Convert.ToInt64(value);
        }

        private static void WriteVarint(Stream s, ulong v)
        {
            while (v >= 0x80)
            {
                // 7 bits per byte, low group first, high bit set on all but the last byte, e.g.
                // 300 gives AC 02.
                s.WriteByte((byte)(v | 0x80));
                v >>= 7;
            }
            s.WriteByte((byte)v);
        }
        #endregion

        #region 解码
        private static object ReadMessage(Type type, byte[] data, int pos, int end)
        {
            object msg = Activator.CreateInstance(type, true);
            List<FieldDesc> fields = GetFields(type);
            // Records which repeated fields have already had their container replaced in this
            // message.
            HashSet<int> seen = new HashSet<int>();
            while (pos < end)
            {
                ulong key = ReadVarint(data, ref pos);
                int index = (int)(key >> 3);
                int wt = (int)(key & 7);
                // Unknown field numbers are skipped, so extra fields from the sender do not break
                // decoding.
                FieldDesc fd = fields.Find(f => f.index == index);
                if (fd == null)
                {
                    Skip(data, ref pos, wt);
                    continue;
                }
                Type ft = fd.field.FieldType;
                if (ft != typeof(byte[]) && (IsList(ft) || IsDictionary(ft)))
                {
                    // 重复字段: 本消息中第一次出现时换成新的容器(覆盖字段初值)
                    if (seen.Add(index))
                        fd.field.SetValue(msg, Activator.CreateInstance(ft));
                    object container = fd.field.GetValue(msg);
                    if (IsList(ft))
                        ((IList)container).Add(ReadSingle(ft.GetGenericArguments()[0], data, ref pos, wt));
                    else
                    {
                        MapEntry e = (MapEntry)ReadSingle(typeof(MapEntry), data, ref pos, wt);
                        Type[] kv = ft.GetGenericArguments();
                        ((IDictionary)container)[e.Key(kv[0])] = e.Value(kv[1]);
                    }
                }
                else
                    fd.field.SetValue(msg, ReadSingle(ft, data, ref pos, wt));
            }
            // 空的重复字段在线上不出现: 解码为空容器而不是 null
            foreach (FieldDesc fd in fields)
            {
                Type ft = fd.field.FieldType;
                if (ft != typeof(byte[]) && (IsList(ft) || IsDictionary(ft)) && fd.field.GetValue(msg) == null)
                    fd.field.SetValue(msg, Activator.CreateInstance(ft));
            }
            return msg;
        }

        private static object ReadSingle(Type type, byte[] data, ref int pos, int wt)
        {
            if (type == typeof(float))
            {
                // A known field is read by its declared type; the wire type is not checked.
                float f = BitConverter.ToSingle(data, pos);
                pos += 4;
                return f;
            }
            if (IsVarint(type))
                return FromVarint(type, ReadVarint(data, ref pos));

            // pos moves past the payload before it is parsed, so nested reads stay inside [start,
            // start + len).
            int len = (int)ReadVarint(data, ref pos);
            int start = pos;
            pos += len;
            if (type == typeof(string))
                return Encoding.UTF8.GetString(data, start, len);
            if (type == typeof(byte[]))
            {
                byte[] bytes = new byte[len];
                Array.Copy(data, start, bytes, 0, len);
                return bytes;
            }
            if (type == typeof(MapEntry))
                return MapEntry.Read(data, start, start + len);
            // For the inner list of List<List<T>>, every field inside counts as an element,
            // whatever its number.
            if (IsList(type))
            {
                IList list = (IList)Activator.CreateInstance(type);
                Type elem = type.GetGenericArguments()[0];
                int p = start;
                while (p < start + len)
                {
                    ulong key = ReadVarint(data, ref p);
                    list.Add(ReadSingle(elem, data, ref p, (int)(key & 7)));
                }
                return list;
            }
            return ReadMessage(type, data, start, start + len);
        }

        private static object FromVarint(Type type, ulong v)
        {
            if (type == typeof(bool))
                return v != 0;
            if (type == typeof(time_t))
                return new time_t((long)v);
            if (type.IsEnum)
                return Enum.ToObject(type, (long)v);
            if (type == typeof(ulong))
                return v;
            // A ten-byte negative varint comes back as long -1 and then int -1. A value outside
            // the target range makes ChangeType throw OverflowException.
            return Convert.ChangeType(unchecked((long)v), type);
        }

        private static ulong ReadVarint(byte[] data, ref int pos)
        {
            ulong v = 0;
            int shift = 0;
            while (true)
            {
                // Truncated input runs off the array and throws IndexOutOfRangeException.
                byte b = data[pos++];
                v |= (ulong)(b & 0x7f) << shift;
                if ((b & 0x80) == 0)
                    return v;
                shift += 7;
            }
        }

        private static void Skip(byte[] data, ref int pos, int wt)
        {
            switch (wt)
            {
                case WT_VARINT: ReadVarint(data, ref pos); break;
                case WT_FIXED64: pos += 8; break;
                case WT_FIXED32: pos += 4; break;
                case WT_LENGTH: int len = (int)ReadVarint(data, ref pos); pos += len; break;
                // Group wire types 3 and 4 are not handled.
                default: throw new InvalidDataException("unknown wire type " + wt);
            }
        }
        #endregion

        private static bool IsVarint(Type type)
        {
            return type.IsEnum || type == typeof(int) || type == typeof(long) || type == typeof(bool)
                || type == typeof(uint) || type == typeof(ulong) || type == typeof(byte) || type == typeof(time_t);
        }

        private static bool IsList(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
        }

        private static bool IsDictionary(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>);
        }

        // 字典的一项: 字段 1 为键, 字段 2 为值, 各自按自己的类型编码
        private class MapEntry
        {
            public object key;
            public Type keyType;
            public object value;
            public Type valueType;
            private byte[] data;
            private int keyPos = -1, keyWt, valuePos = -1, valueWt;

            public static MapEntry From(object pair)
            {
                Type t = pair.GetType();
                Type[] kv = t.GetGenericArguments();
                return new MapEntry
                {
                    key = t.GetProperty("Key").GetValue(pair),
                    keyType = kv[0],
                    value = t.GetProperty("Value").GetValue(pair),
                    valueType = kv[1],
                };
            }

            public void Write(Stream s)
            {
                WriteSingle(s, 1, keyType, key);
                // A null value is left out; Value then yields the default.
                if (value != null)
                    WriteSingle(s, 2, valueType, value);
            }

            public static MapEntry Read(byte[] data, int pos, int end)
            {
                MapEntry e = new MapEntry { data = data };
                while (pos < end)
                {
                    ulong k = ReadVarint(data, ref pos);
                    int wt = (int)(k & 7);
                    if ((k >> 3) == 1)
                    {
                        e.keyPos = pos;
                        e.keyWt = wt;
                    }
                    else if ((k >> 3) == 2)
                    {
                        e.valuePos = pos;
                        e.valueWt = wt;
                    }
                    // Other field numbers are skipped. A repeated key or value keeps the last
                    // position seen.
                    Skip(data, ref pos, wt);
                }
                return e;
            }

            public object Key(Type t)
            {
                int p = keyPos;
                // string has no parameterless constructor, so a missing string key becomes "".
                if (p < 0)
                    return t == typeof(string) ? "" : Activator.CreateInstance(t);
                return ReadSingle(t, data, ref p, keyWt);
            }

            public object Value(Type t)
            {
                int p = valuePos;
                if (p < 0)
                    return t.IsValueType ? Activator.CreateInstance(t) : null;
                return ReadSingle(t, data, ref p, valueWt);
            }
        }
    }
}
