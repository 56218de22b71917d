/*
 * Defines wedding scene state: both avatars, the session id, notify content and mail id, and the
 * active and playback flags. It also covers starting a wedding, killing a message and triggering
 * the magic lamp callback.
 */
using UnityEngine;



public interface IWedding
{
    bool IsLoadingBpt {get; set;}
    GetRareItemCallback_MagicLamp MagicLampCallback { get; set; }
    AvatarInfo MaleAvatarInfo { get; set; }
    AvatarInfo FemaleAvatarInfo { get; set; }
    long SessionID { get; set; }
    string NotifyContent { get; set; }
    long NotifyMailID { get; set; }
    bool IsActive { get; set; }
    bool IsPlayBack { get; set; }
    void StartWedding(long sessionId, OnStartWedding callback);
    void KillMessage(long messageId);
    void TriggerMagicLampCallback();
}
