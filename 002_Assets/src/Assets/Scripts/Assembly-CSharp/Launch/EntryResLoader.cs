using System;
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

    private int m_DefaultAvatarLoadNum = 0;
    private DefaultAvatarState m_DefaultLoadState = DefaultAvatarState.None;

    private bool begin_load_other = false;
    private ActionLoader act_loader = null;

    // Use this for initialization
    private void Awake() {
    }

    private void Start() {
    }

    // Update is called once per frame
    private void Update() {
    }

    private void LoadDefaultAvatar() {
    }

    public void LoadPreRes() {
    }

    private void LoadOtherRes() {
    }

    private void OnBundleLoaded(string bundleName, bool cache, int percent, string error) {
    }

    private void CheckPreResLoading(string bundleName) {
    }

    private void CheckStripRes(string bundleName) {
    }

    private void CacheBundle(string res) {
    }

    private void OnBundleCached(string res, string res_path, bool suc, System.Object param) {
    }

    private void LoadIdleRes() {
    }

    private void ParseIdleConfig() {
    }
}
