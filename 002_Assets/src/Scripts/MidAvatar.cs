using UnityEngine;
using System.Collections.Generic;
using IxteTra;

public enum PLAY_MODE
{
    ACTION_PLAY_ONCE,
}

// 动作通道
public class ActionChannel
{
    public PLAY_MODE Mode;
    public float Fade;
}

// 按性别胖瘦与头部模板调整体型
public class AvatarResizer
{
    protected int mGender;
    protected int mFat;
    protected int mImpTmpID;

    public void SetGender(int gender, int fat, int imp_tmp_id)
    {
        mGender = gender;
        mFat = fat;
        mImpTmpID = imp_tmp_id;
    }
}

/// <summary>
/// 角色中间层: 角色的各部件、动作播放器与动作通道
/// </summary>
public class MidAvatar : MonoBehaviour
{
    // 绑在骨骼上的部位
    protected const int ARMS = 0;
    protected const int LEGS = 1;

    public int gender;
    public bool WillLoadRole;
    protected int _imp_id;

    // 左右手特效挂点
    protected GameObject mFE_Left;
    protected GameObject mFE_Right;

    protected AvatarResizer m_Resizer = new AvatarResizer();

    // 头部模板或身体
    protected AvatarPart _Res;
    // 衣服或鞋
    protected AvatarPart TheAvatar;
    protected AvatarPart _buttock;
    protected AvatarPart _stocking;

    public ImpTmpRes ImpTmpResRef = new ImpTmpRes();
    public Clothes Clothes = new Clothes();
    public Shoe Shoe = new Shoe();
    public Buttock Buttock = new Buttock();
    public Sock Sock = new Sock();
    public AvatarPart Skin_Up_L = new AvatarPart();
    public AvatarPart Skin_Fo_L = new AvatarPart();
    public AvatarPart Skin_Sit = new AvatarPart();

    protected ActionPlayer mActionPlayer;
    protected ActionChannel[] mActionChannels = { new ActionChannel(), new ActionChannel(), new ActionChannel() };
    protected HashSet<int> mBoundToBone = new HashSet<int>();
    protected bool mIsSit;

    // 手指、脚踝弯曲角度的上限
    public float mHandAngleLimit = 360.0f;
    public float mAnkleAngleLimit = 360.0f;

    public Animation Animation
    {
        get { return gameObject != null ? gameObject.GetComponent<Animation>() : null; }
    }

    public virtual void Release()
    {
        if (mActionPlayer != null)
            mActionPlayer.Release();
    }

    public virtual void LateUpdateActor(float abstime, float dtime)
    {
    }

    public virtual void SetVisible(bool bVisible)
    {
        if (gameObject != null)
            CommonTools.SetVisibleRecursive(gameObject, bVisible);
    }

    protected void UnBindToBone(int part)
    {
        mBoundToBone.Remove(part);
    }

    protected virtual void OnSwitchGender()
    {
    }

    public ActionPlayer GetActionPlayer()
    {
        return mActionPlayer;
    }

    public ActionChannel GetActionChannelByIndex(int index)
    {
        return mActionChannels[index];
    }

    public void SetActionFade(int channel, float fade)
    {
        mActionChannels[channel].Fade = fade;
    }

    public bool IsSit()
    {
        return mIsSit;
    }

    public void PlayAction(string action_name, int channel)
    {
        if (mActionPlayer != null)
            mActionPlayer.PlayAction(action_name, channel);
    }

    // 在主通道上播放动作, fade为淡入时间
    public void PlayAction(string action_name, float fade)
    {
        PlayAction(action_name, 0);
        SetActionFade(0, fade);
    }

    // 动作附带的额外动画, 在角色自身的Animation上播放
    public void PlayExtraAnimation(string anim_name)
    {
        if (Animation != null)
            Animation.Play(anim_name);
    }

    protected float LimitedHandAngle(float angle)
    {
        return angle > mHandAngleLimit ? mHandAngleLimit : angle;
    }

    protected float LimitedAnkleAngle(float angle)
    {
        return angle > mAnkleAngleLimit ? mAnkleAngleLimit : angle;
    }
}
