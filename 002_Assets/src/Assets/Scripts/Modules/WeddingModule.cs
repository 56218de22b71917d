/*
 * Keeps wedding state that other code sets through its properties, and sends the start-wedding
 * request. IsActive follows the last start reply. A notification's mail id and content stay until
 * KillMessage clears them for that id. TriggerMagicLampCallback hands the content to
 * MagicLampCallback as a one-item magic lamp list.
 */
using System.Collections.Generic;

// 婚礼: 举办婚礼, 进入婚礼房间
public class WeddingModule : GameModule, IWedding
{
    public override void UpdateModule() { }

    public bool IsLoadingBpt { get; set; }
    public GetRareItemCallback_MagicLamp MagicLampCallback { get; set; }
    public AvatarInfo MaleAvatarInfo { get; set; }
    public AvatarInfo FemaleAvatarInfo { get; set; }
    public long SessionID { get; set; }
    public string NotifyContent { get; set; }
    public long NotifyMailID { get; set; }
    public bool IsActive { get; set; }
    public bool IsPlayBack { get; set; }

    public void StartWedding(long sessionId, OnStartWedding callback)
    {
        RequestStartWedding req = new RequestStartWedding();
        req.session_id = sessionId;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType res, ReplyMessage msg, object param)
        {
            ReplyStartWedding reply = msg as ReplyStartWedding;
            // Any missing or failed reply sets IsActive to false, overwriting an earlier true.
            IsActive = reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS;
            if (callback != null)
                callback(reply != null ? reply.nRet : (int)MOBILE_SERVER_RESULT.MOBILE_FAILED, reply != null ? reply.marriage_record : null);
        }, null);
    }

    // 婚礼通知已处理: 不再提示
    public void KillMessage(long messageId)
    {
        // Only a matching id clears the notice, so killing an older message leaves a newer one in
        // place.
        if (NotifyMailID == messageId)
        {
            NotifyMailID = 0;
            NotifyContent = null;
        }
    }

    // 婚礼通知作为一条神灯广播
    public void TriggerMagicLampCallback()
    {
        // Sends nothing without a listener or content, so it does nothing after KillMessage has
        // cleared the content.
        if (MagicLampCallback == null || string.IsNullOrEmpty(NotifyContent))
            return;
        TheMagicLampContent content = new TheMagicLampContent();
        content.text = NotifyContent;
        TheMagicLampInfo info = new TheMagicLampInfo();
        // Builds one info holding one content entry with the notice text.
        info.content = new List<TheMagicLampContent> { content };
        MagicLampCallback(new List<TheMagicLampInfo> { info });
    }
}
