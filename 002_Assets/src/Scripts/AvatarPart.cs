/*
 * Data holders for avatar parts: each part has a current resource and its own bundle that maps ids
 * to resources, and a resource owns its model object until Release destroys it. Among the
 * subclasses only the head template and Body add members: the blink-action name table and an empty
 * reset hook.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 角色部件: 当前资源 Res 与部件所在的角色包 chaBundle
/// </summary>
public class AvatarPart
{
    public AvatarPartRes Res;
    /// <summary>
    /// Res starts null, while each part gets its own empty bundle.
    /// </summary>
    public ChaBundle chaBundle = new ChaBundle();

    // 切换到角色包中编号为bpt_id的部件
    public void SwitchModule(GameObject module, int bpt_id)
    {
    }
}

public class AvatarPartRes
{
    public GameObject Module;
    public AvatarPartMisc MISC = new AvatarPartMisc();
    // 眨眼动作 (ImpTmpRes.eye_action_names 的序号)
    public int mEyeAction;
    // 表情骨骼
    public string mExpressionBpt;

    /// <summary>
    /// Module is set to null after Destroy, so a second Release does nothing.
    /// </summary>
    public void Release()
    {
        if (Module != null)
        {
            Object.Destroy(Module);
            Module = null;
        }
    }
}

// 部件附加数据: 刀 头发 马尾
public class AvatarPartMisc
{
    public int KnifeData;
    public int HairData;
    public int PonytailData;
}

// 角色包: 按编号查部件
public class ChaBundle
{
    private Dictionary<int, AvatarPartRes> mBpts = new Dictionary<int, AvatarPartRes>();

    public AvatarPartRes GetBPTByID(int bpt_id)
    {
        AvatarPartRes res;
        // An unknown id gives null rather than throwing.
        return mBpts.TryGetValue(bpt_id, out res) ? res : null;
    }
}

// 头部模板
public class ImpTmpRes : AvatarPart
{
    /// <summary>
    /// mEyeAction indexes this table, so 0 is the only valid value at present.
    /// </summary>
    public static string[] eye_action_names = new string[] { "eye_blink" };
}

public class Body : AvatarPart
{
    // 按性别胖瘦换基础模型
    public void ReSetBaseModel(int sex, int fat)
    {
    }
}

public class Clothes : AvatarPart
{
}

// 鞋也按衣服部件切换 (TheAvatar 既作衣服也作鞋)
public class Shoe : Clothes
{
}

public class Buttock : AvatarPart
{
}

public class Sock : AvatarPart
{
}
