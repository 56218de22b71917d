/// <summary>
/// Request with no fields; the message type alone is sent to the server.
/// </summary>
public class RequestBuyChallengeCount:RequestMessage
{
}
