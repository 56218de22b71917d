// 获取某天的世界地图信息
public class RequestGetWorldMapInfo : RequestMessage
{
}
