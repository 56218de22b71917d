/*
 * Wraps a GameResultData to send a world versus match result.
 */
using System;
using BaseUtil;


public class WorldVSResultDataToServer
{
	[ProtoBuf(Index = 1)]
	public GameResultData game_result;
}
