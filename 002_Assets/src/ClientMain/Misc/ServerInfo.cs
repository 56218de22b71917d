/*
 * Two small records, each tagged with BaseUtil.ProtoBuf indexes from 1: a game server ip string
 * with an int port, and the client's platform_anios, client_version and platform_qqwx ints.
 */
using System.Net.Sockets;
using BaseUtil;
using System;
using System.Xml.Schema;
using CSProtocol;

public class GameServerInfo
{
  [BaseUtil.ProtoBuf(Index = 1)]
    public string ip;

	[BaseUtil.ProtoBuf(Index = 2)]
	public int port;
}

public class ClientInfo
{
  [BaseUtil.ProtoBuf(Index = 1)]
    public int platform_anios;
	
	[BaseUtil.ProtoBuf(Index = 2)]
	public int client_version;
	
	[BaseUtil.ProtoBuf(Index = 3)]
	public int platform_qqwx;
}
