/// <summary>
/// Asks for the result of one versus session, named by its long id.
/// </summary>
public class RequestGetVersusResultMsg : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public long versusId;
};
