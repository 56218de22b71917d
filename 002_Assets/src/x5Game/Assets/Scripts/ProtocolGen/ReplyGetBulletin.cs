/*
 * Reply with a single bulletin, a next_id value and the server status flag.
 */
using System;
using BaseUtil;
using UnityEngine;

public class ReplyGetBulletin : ReplyMessage
{
	[ProtoBuf(Index=1)] 
	public BulletinInfo bulletin;
	[ProtoBuf(Index=2)]
	public int next_id;
	[ProtoBuf(Index=3)]
	public int server_status;		// 服务器状态，0表示没开 1表示开
}
