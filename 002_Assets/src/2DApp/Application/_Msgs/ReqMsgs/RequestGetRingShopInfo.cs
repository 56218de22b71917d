/// <summary>
/// Empty request; the caller sends no period or filter with it.
/// </summary>
public class RequestGetRingShopInfo : RequestMessage
{
	//请求时读取的是最近12月的商店信息
}
