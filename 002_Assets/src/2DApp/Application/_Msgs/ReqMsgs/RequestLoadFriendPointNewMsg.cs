/// <summary>
/// Empty request with no fields, for friend point new messages.
/// </summary>
public class RequestLoadFriendPointNewMsg : RequestMessage
{
}
