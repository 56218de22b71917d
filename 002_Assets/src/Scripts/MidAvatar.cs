/*
 * Drives an avatar on a Unity object through a middle layer. Parts load from bundles and are worn
 * one per slot, and an action player plays named actions on three channels whose fade times count
 * down each late update. The middle layer and the action player are built lazily on first use; if
 * they are missing, the object first gets a minimal bone root with two hand bones and an Animation
 * component. Release frees the player, every worn part and the middle layer. The constructor
 * points the general part fields at the head template, shoe, buttock and sock.
 */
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
    /// <summary>
    /// Time left to fade; LateUpdateActor lowers it toward 0 and never below it.
    /// </summary>
    public float Fade;
    // 通道上正在播放的动作
    public string Action;
}

// 按性别胖瘦与头部模板调整体型
public class AvatarResizer
{
    public void SetGender(int gender, int fat, int imp_tmp_id)
    {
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
    /// <summary>
    /// These three get an empty resource at once, while the other parts start with Res null.
    /// </summary>
    public AvatarPart Skin_Up_L = new AvatarPart { Res = new AvatarPartRes() };
    public AvatarPart Skin_Fo_L = new AvatarPart { Res = new AvatarPartRes() };
    public AvatarPart Skin_Sit = new AvatarPart { Res = new AvatarPartRes() };

    // 中间层角色: 各部位穿着的部件
    protected IxteTra.Avatar mAvatar;
    protected BundleLoader mBundleLoader = new BundleLoader();
    protected Dictionary<int, BodyPartResImpl> mSlotParts = new Dictionary<int, BodyPartResImpl>();

    protected ActionPlayer mActionPlayer;
    /// <summary>
    /// Three channels with indexes 0 to 2; any other index throws in the channel methods.
    /// </summary>
    protected ActionChannel[] mActionChannels = { new ActionChannel(), new ActionChannel(), new ActionChannel() };

    // 手指、脚踝弯曲角度的上限
    public float mHandAngleLimit = 360.0f;
    public float mAnkleAngleLimit = 360.0f;

    public MidAvatar()
    {
        // Field initializers run before this body, so these fields refer to the same objects as
        // ImpTmpResRef, Shoe, Buttock and Sock.
        _Res = ImpTmpResRef;
        TheAvatar = Shoe;
        _buttock = Buttock;
        _stocking = Sock;
    }

    public Animation Animation
    {
        // Gives null when no Animation is attached, which is how InitMidLayer decides whether to
        // add one.
        get { return gameObject != null ? gameObject.GetComponent<Animation>() : null; }
    }

    public virtual void Release()
    {
        if (mActionPlayer != null)
            mActionPlayer.Release();
        // Each worn part is released once, and then the slot table is emptied.
        foreach (BodyPartResImpl res in mSlotParts.Values)
            res.Release();
        mSlotParts.Clear();
        if (mAvatar != null)
            mAvatar.Release();
    }

    // 动作通道的淡入时间随帧减少
    public virtual void LateUpdateActor(float abstime, float dtime)
    {
        foreach (ActionChannel channel in mActionChannels)
            channel.Fade = channel.Fade > dtime ? channel.Fade - dtime : 0.0f;
    }

    protected IxteTra.Avatar MidLayer
    {
        get
        {
            // Built on first read, so callers get a middle layer even when nothing has created it
            // yet; the action player is created along with it.
            if (mAvatar == null)
                InitMidLayer();
            return mAvatar;
        }
    }

    // 空白基础模型(骨骼根、左右手与Animation)上建立中间层角色与动作播放器
    private void InitMidLayer()
    {
        // An existing Bip01 child is used as found, and its hand lookups may then give null if it
        // has no such bones.
        if (CommonTools.Find(gameObject, "Bip01") == null)
        {
            new GameObject("Bip01").transform.parent = transform;
            // transform.Find depends on the Bip01 object having been parented just above.
            new GameObject("Bip01 L Hand").transform.parent = transform.Find("Bip01");
            new GameObject("Bip01 R Hand").transform.parent = transform.Find("Bip01");
        }
        // 左右手骨骼作特效挂点
        mFE_Left = CommonTools.GetUnityObjectInChildren(gameObject, "Bip01 L Hand");
        mFE_Right = CommonTools.GetUnityObjectInChildren(gameObject, "Bip01 R Hand");
        if (Animation == null)
            gameObject.AddComponent<Animation>();
        mAvatar = new IxteTra.Avatar();
        mAvatar.Initialize(gameObject);
        mActionPlayer = new ActionPlayer();
        mActionPlayer.Initialize(gameObject);
    }

    // 加载部件并经中间层穿到pos部位, 之后回调callback
    protected void LoadBodyPart(int pos, string bpt_name, string bundle_path, AssetBundleCallback callback, object param)
    {
        // Only a successful load changes the slot: the old part at pos is released, then the new
        // one is stored and worn. On failure the old part stays and callback gets false.
        mBundleLoader.LoadBodyPart(bpt_name, bundle_path, delegate(BodyPartResImpl res)
        {
            if (res != null)
            {
                TakeOffBodyPart(pos);
                mSlotParts[pos] = res;
                MidLayer.SetBodyPart(res);
            }
            callback(bpt_name, bundle_path, res != null, param);
        });
    }

    protected void TakeOffBodyPart(int pos)
    {
        BodyPartResImpl res;
        // An empty slot is left alone, so taking a part off twice does nothing the second time.
        if (mSlotParts.TryGetValue(pos, out res))
        {
            res.Release();
            mSlotParts.Remove(pos);
        }
    }

    public virtual void SetVisible(bool bVisible)
    {
        if (gameObject != null)
            CommonTools.SetVisibleRecursive(gameObject, bVisible);
    }

    protected void UnBindToBone(int part)
    {
    }

    // 换了性别: 停下原基础模型的动作
    protected virtual void OnSwitchGender()
    {
        if (mActionPlayer != null)
            mActionPlayer.StopAllActions();
    }

    public ActionPlayer GetActionPlayer()
    {
        // Builds the middle layer on demand, and returns null instead when there is no game
        // object.
        if (mActionPlayer == null && gameObject != null)
            InitMidLayer();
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
        return false;
    }

    public void PlayAction(string action_name, int channel)
    {
        // The channel keeps the action name even when no player can be made.
        mActionChannels[channel].Action = action_name;
        if (GetActionPlayer() != null)
            mActionPlayer.PlayAction(action_name, channel);
    }

    // 在主通道上播放动作, fade为淡入时间
    public void PlayAction(string action_name, float fade)
    {
        // Always plays on channel 0; e.g. PlayAction("idle", 0.3f) sets Fade to 0.3, which
        // LateUpdateActor counts down to 0.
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
        // Caps the angle from above only; e.g. with a limit of 90, 120 becomes 90, while negative
        // angles pass unchanged.
        return angle > mHandAngleLimit ? mHandAngleLimit : angle;
    }

    protected float LimitedAnkleAngle(float angle)
    {
        return angle > mAnkleAngleLimit ? mAnkleAngleLimit : angle;
    }
}
