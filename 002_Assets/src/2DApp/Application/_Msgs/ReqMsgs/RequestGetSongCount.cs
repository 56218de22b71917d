// 获得歌曲总数
public class RequestGetSongCount : RequestMessage
{

}
