/// <summary>
/// Sends a platform code and a file path for an MD5 check.
/// </summary>
public class RequestMD5VerificationMsg : RequestMessage
{
    [BaseUtil.ProtoBuf(Index = 1)]
    public int platform;
    [BaseUtil.ProtoBuf(Index = 2)]
    public string file_path;
   
}
