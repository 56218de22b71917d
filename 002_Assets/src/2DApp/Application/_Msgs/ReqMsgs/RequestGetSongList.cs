/// <summary>
/// Empty request for the song list, with no paging or filter fields.
/// </summary>
public class RequestGetSongList : RequestMessage
{
}
