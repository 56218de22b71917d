/// <summary>
/// Empty request; sending the type itself is the whole message.
/// </summary>
public class Request_Divorce : RequestMessage
{
}
