// 请求MusicDownloadTLog
public class RequestMusicDownloadTLog : RequestMessage
{
}
