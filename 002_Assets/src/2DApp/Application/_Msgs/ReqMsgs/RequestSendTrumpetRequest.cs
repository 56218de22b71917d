/// <summary>
/// Sends the trumpet text as its one string field.
/// </summary>
public class RequestSendTrumpetRequest : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public string text;	 ///< 喇叭上发送的内容
}
