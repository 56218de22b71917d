/// <summary>
/// Empty trumpet request with no fields.
/// </summary>
public class RequestTrumpetRequest : RequestMessage
{
}
