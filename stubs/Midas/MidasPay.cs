// Stand-in for the Midas payment SDK (in-app payment): it always answers unpaid.
using System.Collections.Generic;

public static class MidasPay
{
    // 已支付的商品: 总是没有
    public static List<string> GetPaymentStatus()
    {
        return new List<string>();
    }
}
