using System;
using System.Collections.Generic;
using Xunit;

// 模块和服务器替身的其余修正
[Collection("server")]
public class ModuleRemainderTests : IDisposable
{
    readonly GameServer mServer = new GameServer();

    public ModuleRemainderTests()
    {
        mServer.Start(0);
        TestClient.LoginAs(mServer, DateTime.UtcNow.Ticks);
    }

    public void Dispose()
    {
        CallCenter.Instance.Close();
        mServer.Stop();
    }

    [Fact]
    public void SellListEntriesKeepTheirKind()
    {
        List<SellPropInfo> sold = null;
        CallCenter.Instance.SellItem(delegate(CallCenter.ResultType res, int err, List<SellPropInfo> props, object param)
        {
            sold = props;
        }, null);
        TestClient.PumpUntil(() => sold != null);
        SellPropInfo gold = sold.Find(p => p.BuyType == BuyPropType.Gold);
        Assert.Equal(mServer.Data.GetProperty("sell_props").GetProperty("gold")[0].GetProperty("Num").GetInt32(), gold.Num);
        Assert.Equal(4, sold.FindAll(p => p.BuyType != 0).Count);
    }
}
