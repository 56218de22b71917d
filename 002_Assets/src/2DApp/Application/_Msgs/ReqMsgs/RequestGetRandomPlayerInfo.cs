/// <summary>
/// Empty request; no fields are sent beyond the message type.
/// </summary>
public class RequestGetRandomPlayerInfo : RequestMessage
{
}
