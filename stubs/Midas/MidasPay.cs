// Stand-in for the Midas payment SDK (in-app payment): it always answers unpaid. Nothing in the game marks a
// purchase paid; only a test's own call to SetPaidForTest may.
using System.Collections.Generic;

public static class MidasPay
{
    private static readonly List<string> sPaid = new List<string>();

    // 已支付的商品
    public static List<string> GetPaymentStatus()
    {
        return new List<string>(sPaid);
    }

    public static void SetPaidForTest(string productId)
    {
        sPaid.Add(productId);
    }
}
