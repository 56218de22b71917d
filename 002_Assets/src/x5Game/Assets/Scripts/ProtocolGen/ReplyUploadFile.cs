/*
 * Upload reply carrying protocol fields 1 to 3: a result code, a size and a msg string.
 */
using System;
using BaseUtil;

public class ReplyUploadFile : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;

    //服务器已收到的字节数
    [ProtoBuf(Index = 2)]
    public int recive_size;

    //传完后文件的地址
    [ProtoBuf(Index = 3)]
    public string msg;
}
