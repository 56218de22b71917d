/*
 * Loads startup resources in stages, driven by flags that Update checks every frame. LoadPreRes,
 * called by launch.CheckRun, caches four bundles; OnBundleCached turns each completion into
 * OnBundleLoaded, which sets that bundle's flag. When all four flags are set and the state is
 * None, two default avatars are requested and counted down. When the count reaches 0 the state
 * becomes Finish, and the next Update starts, once, the idle and action configs plus the ui and
 * sound bundles. The idle config is then parsed into CommonInfo. A failed bundle is only logged
 * and its flag stays false, so later stages never start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EntryResLoader : MonoBehaviour {
    private bool fxLoaded = false;
    private bool dataLoaded = false;
    private bool maleStripLoaded = false;
    private bool femaleStripLoaded = false;
    private bool IdleActionLoaded = false;

    private enum DefaultAvatarState {
        None,
        Loading,
        Finish
    }

    /// <summary>
    /// Number of default avatar requests still pending; reaching 0 moves the state to Finish.
    /// </summary>
    private int m_DefaultAvatarLoadNum = 0;
    private DefaultAvatarState m_DefaultLoadState = DefaultAvatarState.None;

    /// <summary>
    /// Makes sure the idle and other resources are requested only once.
    /// </summary>
    private bool begin_load_other = false;
    private ActionLoader act_loader = null;

    private const string FX_BUNDLE = "local:fx";
    private const string DATA_BUNDLE = "local:data";
    private const string MALE_STRIP_BUNDLE = "local:strip_male";
    private const string FEMALE_STRIP_BUNDLE = "local:strip_female";
    private const string IDLE_CONFIG = "local:client/idle_action.txt";
    private const string ACTION_SEQ_CONFIG = "local:client/action_seq_md5.bytes";

    // Use this for initialization
    private void Awake() {
        // The action manager is created in Awake so it exists before LoadIdleRes and the sequence
        // config use it.
        act_loader = new ActionLoader();
        GameWorld.Instance.m_ActionMng = gameObject.AddComponent<ActionMng>();
    }

    private void Start() {
        // Clears shared info at start, several frames before ParseIdleConfig fills it.
        CommonInfo.Instance.Clear();
    }

    // Update is called once per frame
    // 预加载资源 -> 默认角色 -> 待机动作和其它资源
    private void Update() {
        // The avatar stage starts only from None, so it is requested once even though the flags
        // stay true.
        if (m_DefaultLoadState == DefaultAvatarState.None && fxLoaded && dataLoaded && maleStripLoaded && femaleStripLoaded) {
            LoadDefaultAvatar();
        } else if (m_DefaultLoadState == DefaultAvatarState.Finish && !begin_load_other) {
            begin_load_other = true;
            LoadIdleRes();
            LoadOtherRes();
        }
    }

    /// <summary>
    /// Requests the male and female default avatars. The counter goes up to 2 and each callback
    /// takes one off, whether the load worked or not. The last callback sets Finish.
    /// </summary>
    private void LoadDefaultAvatar() {
        m_DefaultLoadState = DefaultAvatarState.Loading;
        foreach (string sex in new string[] { "male", "female" }) {
            m_DefaultAvatarLoadNum++;
            ResourceManager.Instance.CreateResource("local:avatar/default_" + sex, delegate(string name, string res, bool suc, object param) {
                m_DefaultAvatarLoadNum--;
                if (m_DefaultAvatarLoadNum == 0)
                    m_DefaultLoadState = DefaultAvatarState.Finish;
            }, null);
        }
    }

    public void LoadPreRes() {
        CacheBundle(FX_BUNDLE);
        CacheBundle(DATA_BUNDLE);
        CacheBundle(MALE_STRIP_BUNDLE);
        CacheBundle(FEMALE_STRIP_BUNDLE);
    }

    private void LoadOtherRes() {
        CacheBundle("local:ui");
        CacheBundle("local:sound");
    }

    /// <summary>
    /// Errors are logged and stop here, so that bundle's flag is never set; percentages under 100
    /// are ignored.
    /// </summary>
    private void OnBundleLoaded(string bundleName, bool cache, int percent, string error) {
        if (error != null) {
            LogWrapper.LogError("bundle " + bundleName + ": " + error);
            return;
        }
        if (percent < 100)
            return;
        // Each check only reacts to its own bundle names, so calling every check for every bundle
        // is harmless.
        CheckPreResLoading(bundleName);
        CheckStripRes(bundleName);
        // Names are compared in full, including the local: prefix.
        if (bundleName == IDLE_CONFIG)
            ParseIdleConfig();
        if (bundleName == ACTION_SEQ_CONFIG)
            GameWorld.Instance.m_ActionMng.LoadSeqConfig();
    }

    private void CheckPreResLoading(string bundleName) {
        if (bundleName == FX_BUNDLE)
            fxLoaded = true;
        else if (bundleName == DATA_BUNDLE)
            dataLoaded = true;
    }

    private void CheckStripRes(string bundleName) {
        if (bundleName == MALE_STRIP_BUNDLE)
            maleStripLoaded = true;
        else if (bundleName == FEMALE_STRIP_BUNDLE)
            femaleStripLoaded = true;
    }

    private void CacheBundle(string res) {
        ResourceManager.Instance.CreateResource(res, OnBundleCached, null);
    }

    private void OnBundleCached(string res, string res_path, bool suc, System.Object param) {
        // A failed load becomes an error text, so OnBundleLoaded logs it and sets no flag.
        OnBundleLoaded(res, true, 100, suc ? null : "cache failed");
    }

    private void LoadIdleRes() {
        CacheBundle(IDLE_CONFIG);
        // 动作映射和本地已有的动作序列
        GameWorld.Instance.m_ActionMng.LoadConfig();
        // The sequence config's completion leads to m_ActionMng.LoadSeqConfig in OnBundleLoaded.
        CacheBundle(ACTION_SEQ_CONFIG);
    }

    // 每行 "名字=值", 动作列表用逗号分隔
    private void ParseIdleConfig() {
        // Drops the prefix up to the first colon: local:client/idle_action.txt becomes
        // client/idle_action.txt.
        WWW www = ResourceManager.Instance.GetWWW(IDLE_CONFIG.Substring(IDLE_CONFIG.IndexOf(':') + 1));
        Dictionary<string, string> cfg = new Dictionary<string, string>();
        // Lines are split on newline only; Trim then removes any leftover carriage return. A line
        // with no = or with more than one is skipped, and a repeated key keeps its last value.
        // Example: "IdleDeltaTime = 2.5" gives key IdleDeltaTime and value 2.5.
        foreach (string line in www.text.Split('\n')) {
            string[] parts = line.Split('=');
            if (parts.Length == 2)
                cfg[parts[0].Trim()] = parts[1].Trim();
        }
        CommonInfo info = CommonInfo.Instance;
        // Every key below must be present, or the indexer throws KeyNotFoundException and the
        // remaining fields stay unset. List items are not trimmed, so "a, b" gives " b".
        info.IdleActions = new List<string>(cfg["IdleActions"].Split(','));
        info.IdleLoverActions = new List<string>(cfg["IdleLoverActions"].Split(','));
        // The invariant culture makes 2.5 parse the same way whatever the device locale.
        info.IdleDeltaTime = float.Parse(cfg["IdleDeltaTime"], System.Globalization.CultureInfo.InvariantCulture);
        info.ResultPanleActionsMale = new List<string>(cfg["ResultPanleActionsMale"].Split(','));
        info.ResultPanleActionsFemale = new List<string>(cfg["ResultPanleActionsFemale"].Split(','));
        info.SocialActionsMale = new List<string>(cfg["SocialActionsMale"].Split(','));
        info.SocialActionsFemale = new List<string>(cfg["SocialActionsFemale"].Split(','));
        info.WeddingPoseMale = new List<string>(cfg["WeddingPoseMale"].Split(','));
        info.WeddingPoseFemale = new List<string>(cfg["WeddingPoseFemale"].Split(','));
        info.VictoryResultActionMale = cfg["VictoryResultActionMale"];
        info.VictoryResultActionFemale = cfg["VictoryResultActionFemale"];
        info.FailedResultActionMale = cfg["FailedResultActionMale"];
        info.FailedResultActionFemale = cfg["FailedResultActionFemale"];
        IdleActionLoaded = true;
    }
}
