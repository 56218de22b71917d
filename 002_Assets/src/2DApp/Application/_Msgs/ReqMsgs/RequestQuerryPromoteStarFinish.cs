/// <summary>
/// Asks whether a star promotion has finished for the given integer id.
/// </summary>
public class RequestQuerryPromoteStarFinish : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public int id;
}
