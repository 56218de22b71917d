using UnityEngine;
using BaseUtil;

using timerx = System.Timers;

public class PlayerInfoModule : GameModule, IPlayerInfo
{
    public override void UpdateModule() { }

    // 请求玩家个人信息
    public void SendGetRoleInfo(GetRoleInfoSended callback, object param)
    {

    }
    
    private void OnGetRoleInfoSended(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
 

    public void SendCreatRole(Gender gender, CreatRoleSended callback, object param)
    {

    }

    private void OnCreatRoleTestSended(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    
    }


    public void SendGetTopBarInfo(GetTopbarInfoSended callback, object param)
    {
      
    }

    private void OnGetTopbarInfoSended(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public void SendAntiDataToServer(byte[] anti_data)
    {
       
    }

    public void RefreshDiamondAmount(RefreshDiamondAmountSended callbak, object param)
    {
       
    }

    private void OnRefreshDiamondSended(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    #region 拉好友一起玩
    public void SendInviteFriendPlayGame(SendInviteFriendPlayGameSended callback, object param)
    {

    }

    private void OnSendInviteFrdPlayGame(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion
}
