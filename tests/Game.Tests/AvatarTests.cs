/*
 * Tests that dress a TianTianActor from AvatarInfo slots, take a part off, dance it bar by bar,
 * dress two actors that share a part, fill a camera table and attach fever and foot effects. Item
 * builds the one-part templates the tests hand to SetAvatar, and PumpResources drives the resource
 * manager so that queued loads finish. Part looks up a dressed mesh by name. Each test changes the
 * actor first and pumps before it asserts, because dressing finishes only when the resource
 * manager runs. The "server" collection keeps these tests from running in parallel with the other
 * classes in that collection.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// 角色换装与跳舞, 在引擎替身上; 部件描述和配置取自 Data/
[Collection("server")]
public class AvatarTests
{
    /// <summary>
    /// Builds a template with a single body part whose type and class_type both equal the slot. For
    /// example, slot pos with bpt "shoe_01" gives type_id 1000 + pos and bundle "avatar/shoe_01",
    /// so two items for the same slot share a type_id.
    /// </summary>
    internal static ItemTemplate Item(int pos, string bpt)
    {
        ItemTemplate item = new ItemTemplate();
        item.type_id = 1000 + pos;
        item.class_type = pos;
        item.body_part_list = new List<BodyPart>();
        BodyPart part = new BodyPart();
        part.type = pos;
        part.bpt_name = bpt;
        part.bundle_name = "avatar/" + bpt;
        item.body_part_list.Add(part);
        return item;
    }

    /// <summary>
    /// Sends Update to the resource manager's object so that loads queued by SetAvatar or
    /// LoadConfig are handled; the finished flags in these tests only turn true after this call.
    /// </summary>
    static void PumpResources()
    {
        ResourceManager.Instance.gameObject.SendMessage("Update");
    }

    /// <summary>
    /// Returns null when no child under the actor has that name, which is how the tests detect a
    /// part that was taken off.
    /// </summary>
    static SkinnedMeshRenderer Part(TianTianActor actor, string mesh)
    {
        GameObject obj = CommonTools.GetUnityObjectInChildren(actor.gameObject, mesh);
        return obj == null ? null : obj.GetComponent<SkinnedMeshRenderer>();
    }

    [Fact]
    public void AvatarIsDressedFromItsSlotsAndAPartTakenOff()
    {
        TianTianActor actor = new GameObject("actor").AddComponent<TianTianActor>();
        bool finished = false;
        actor.AvatarFinishedEvent += delegate() { finished = true; };
        AvatarInfo info = new AvatarInfo();
        ItemTemplate pants = Item(AvatarInfo.BODY_BACK, "pants_01");
        info.item_info.Add(Item(AvatarInfo.BODY_UPPER, "upper_01"));
        info.item_info.Add(pants);
        info.item_info.Add(Item(AvatarInfo.BODY_SHOE, "shoe_01"));

        // Dressing is not finished on return, so the next assert expects no AvatarFinishedEvent
        // until the pump.
        actor.SetAvatar(info, true);
        Assert.False(finished);
        PumpResources();

        Assert.True(finished);
        // The three items yield four meshes, because the shoe item gives a left mesh and a right
        // mesh; each must be enabled and bound to the actor's "Bip01" child as both root bone and
        // only bone.
        Transform root = actor.transform.Find("Bip01");
        foreach (string mesh in new string[] { "om_body_koubanclo", "om_body_kuzi", "om_shoe_01_L", "om_shoe_01_R" })
        {
            SkinnedMeshRenderer sr = Part(actor, mesh);
            Assert.True(sr.enabled);
            Assert.Same(root, sr.rootBone);
            Assert.Equal(new Transform[] { root }, sr.bones);
        }

        // Keeps the pants mesh before removal so that its detached state can still be checked
        // afterwards.
        SkinnedMeshRenderer kuzi = Part(actor, "om_body_kuzi");
        finished = false;
        // Taking the pants off also raises AvatarFinishedEvent after a pump, so the flag is reset
        // first.
        actor.RemoveBodyPart(new List<ItemTemplate> { pants });
        PumpResources();

        Assert.True(finished);
        Assert.Null(Part(actor, "om_body_kuzi"));
        // The removed mesh is unparented and its bones are cleared, while the upper garment stays
        // bound to the same root.
        Assert.Null(kuzi.transform.parent);
        Assert.Empty(kuzi.bones);
        Assert.Same(root, Part(actor, "om_body_koubanclo").rootBone);
    }

    [Fact]
    public void DanceAdvancesItsActionWithTheBarAndLoops()
    {
        // Loads the action sequences that SetActions looks up by name.
        TestClient.LoadActions();

        TianTianActor actor = new GameObject("dancer").AddComponent<TianTianActor>();
        actor.DanceController = new DanceController(actor);
        actor.DanceController.LoopDance = true;
        actor.DanceController.SetActions(new List<string> { "dance_a", "dance_b" }, 120.0f);
        actor.DanceController.StartAction(10.0f);

        // dance_a 的序列长两小节 (每小节 2 秒), 根骨骼偏移 (0.5, -0.25)
        List<string> played = new List<string>();
        // Eight updates one second apart, from t = 10 to t = 17. With 2-second bars, the two bars
        // of dance_a cover four samples and the one bar of dance_b covers two; LoopDance then
        // starts dance_a again for the last two.
        for (float t = 10.0f; t < 18.0f; t += 1.0f)
        {
            actor.UpdateTianTianActor(t, 1.0f);
            played.Add(actor.GetActionChannelByIndex(0).Action);
        }

        Assert.Equal(new string[] { "dance_a", "dance_a", "dance_a", "dance_a", "dance_b", "dance_b", "dance_a", "dance_a" }, played);
        Assert.NotNull(actor.Animation["dance_b"]);     // 启动时取来的 (web:) 序列里的动作
        Assert.Null(GameWorld.Instance.m_ActionMng.GetActionSeq("dance_c"));     // 网上没有的 (web:) 序列仍不在本地
        // At t = 17 dance_a is playing again, so the position is its root offset: X goes to x and
        // Y goes to z.
        Assert.Equal(new Vector3(0.5f, 0.0f, -0.25f), actor.transform.localPosition);
    }

    [Fact]
    public void ActorsSharingAPartDressInOneFrameAndTheOneWithAHeadBlinks()
    {
        // Indexes 0 and 1 with the same cache type give two separate actors.
        TestClient.LoadActions();
        // 同一帧给两个角色换装, 两人穿同一件上衣, 只有一人有头部模板
        TianTianActor self = ResourceManager.Instance.LoadActorFromChachType(default(UnitType), 0, EntityType.ENTITY_TYPE_LOCALPLAYER, ActorCacheType.ACTOR_UI);
        TianTianActor rival = ResourceManager.Instance.LoadActorFromChachType(default(UnitType), 1, EntityType.ENTITY_TYPE_LOCALPLAYER, ActorCacheType.ACTOR_UI);
        int finished = 0;
        self.AvatarFinishedEvent += delegate() { finished++; };
        rival.AvatarFinishedEvent += delegate() { finished++; };
        AvatarInfo info = new AvatarInfo();
        info.item_info.Add(Item(AvatarInfo.BODY_UPPER, "upper_01"));
        info.item_info.Add(Item(AvatarInfo.BODY_HEAD, "face_01"));
        // Both actors are dressed before a single pump, so the counter reaching 2 shows that one
        // pump finishes both, even though they share the upper part.
        self.SetAvatar(info);
        rival.SetAvatar(new AvatarInfo { item_info = { Item(AvatarInfo.BODY_UPPER, "upper_01") } });
        PumpResources();

        Assert.Equal(2, finished);
        Assert.NotNull(Part(self, "om_body_koubanclo"));
        Assert.NotNull(Part(rival, "om_body_koubanclo"));

        // The blink only exists after an update, and only on the actor with a head item, on
        // animation layer 2.
        self.UpdateTianTianActor(0.0f, 0.1f);
        rival.UpdateTianTianActor(0.0f, 0.1f);
        Assert.True(self.Animation["eye_blink"].enabled);
        Assert.Equal(2, self.Animation["eye_blink"].layer);
        Assert.Null(rival.Animation["eye_blink"]);
    }

    [Fact]
    public void CameraConfigFillsItsTable()
    {
        CameraLib lib = new GameObject("cameras").AddComponent<CameraLib>();
        // The config load is given two pumps before the cameras are counted.
        lib.LoadConfig();
        PumpResources();
        PumpResources();

        // Passing true also counts cameras on inactive objects.
        Camera[] cameras = lib.gameObject.GetComponentsInChildren<Camera>(true);
        Assert.Equal(3, cameras.Length);     // 两个配置共用 camera/CloseCamera
        Assert.Equal(45.0f, Assert.Single(cameras, c => c.gameObject.name == "Camera_Stage").fieldOfView);
        Assert.Equal(30.0f, Assert.Single(cameras, c => c.gameObject.name == "Camera_Close").fieldOfView);
        Assert.Equal(20.0f, Assert.Single(cameras, c => c.gameObject.name == "Camera_Near").fieldOfView);
    }

    [Fact]
    public void FeverAndFootEffectsComeAndGoOnTheActor()
    {
        TianTianActor actor = new GameObject("fever").AddComponent<TianTianActor>();
        AvatarInfo info = new AvatarInfo();
        info.item_info.Add(Item(AvatarInfo.BODY_UPPER, "upper_01"));
        actor.SetAvatar(info, true);
        PumpResources();
        // 美术的 fever 特效带左右手挂点; 占位资源上由宿主给出
        GameObject art = (GameObject)ResourceLoadManager.GetLoadedResource("UI/Game/Assets/Prefab/GameAsset/ChargingPower.prefab");
        new GameObject("EffAttachBip01 L Hand").transform.parent = art.transform;
        new GameObject("EffAttachBip01 R Hand").transform.parent = art.transform;
        actor.ActiveFeverEffect(true);
        actor.ActiveFootEffect(true);

        // 挂点跟着手的骨骼
        Assert.Equal("Bip01 L Hand", CommonTools.GetUnityObjectInChildren(actor.gameObject, "EffAttachBip01 L Hand").transform.parent.gameObject.name);
        Assert.Equal("Bip01 R Hand", CommonTools.GetUnityObjectInChildren(actor.gameObject, "EffAttachBip01 R Hand").transform.parent.gameObject.name);

        // Unity names instantiated copies with a "(Clone)" suffix, which is how the effect
        // instances are found under the actor.
        Assert.Equal(0.33f, actor.transform.Find("ChargingPower.prefab(Clone)").localPosition.y);
        Assert.Equal(0.078f, actor.transform.Find("FootSupport.prefab(Clone)").localPosition.y);

        // Turning both effects off must remove the instances from under the actor.
        actor.ActiveFeverEffect(false);
        actor.ActiveFootEffect(false);
        Assert.Null(actor.transform.Find("ChargingPower.prefab(Clone)"));
        Assert.Null(actor.transform.Find("FootSupport.prefab(Clone)"));
        // 手骨骼上的挂点随特效一起去掉
        Assert.Null(CommonTools.GetUnityObjectInChildren(actor.gameObject, "EffAttachBip01 L Hand"));
        Assert.Null(CommonTools.GetUnityObjectInChildren(actor.gameObject, "EffAttachBip01 R Hand"));
    }
}
