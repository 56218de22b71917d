// 通知服务器世界地图动画已经播放过
public class RequestNotifyWorldMapAnimationPlayed : RequestMessage
{

    /// <summary>
    /// One int suffices; the server is told which animation by id alone.
    /// </summary>
    [BaseUtil.ProtoBuf(Index = 1)]
    public int AnimationID;  //< 动画ID
}
