// 请求刷新钻石数量
public class RequestRefreshDiamond : RequestMessage
{
};
