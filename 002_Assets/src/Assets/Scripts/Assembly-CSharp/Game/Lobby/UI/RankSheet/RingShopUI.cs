using System.Collections.Generic;
using UnityEngine;

public class RingShopUI : MonoBehaviour {

    public UIGrid mGridRing;

    public delegate void OnClosed(object UITex, List<RingItemData> datas, Texture2D tex);
    public OnClosed OnCloseCallback;

    private List<UnityEngine.GameObject> mListRings;
    private bool bPopMsgBoxBuyDiamond = false;
    private bool bPopMsgBoxBuyGold = false;
    private object mUITex;
    private bool mHasRing;
    private Texture2D mBoughtRingTex;
    private List<RingItemData> mRings;
    private long mSessionId;

    public void Init(long session_id, List<RingItemData> ringList, object ui_texture, bool has_ring) {
    }

    private void TriggerOnCloseClicked() {
    }

    private void TriggerOnRingBought(List<RingItemData> datas, Texture2D tex) {
    }

    private void OnClickClose() {
    }

    private void AddGiftsToList(List<RingItemData> giftsList, UIGrid grid, List<UnityEngine.GameObject> objList) {
    }

    private void AddListItemToParent(string name, RingItemData itemData, UnityEngine.Transform parent, List<UnityEngine.GameObject> objList) {
    }

    private void OnBuyRing(RingItemData data, Texture2D tex) {
    }

    private void BuyRing(RingItemData data) {
    }

    private void OnClickConfirm(object o) {
    }

    private void OnBuyRingReplyCallback(CallCenter.ResultType res, int errorCode, object param) {
    }


    private void Update() {
    }

    private void OnSwitchPropResult(CallCenter.ResultType result, int errorCode) {
    }

    private void DestroyCurrentItems(List<UnityEngine.GameObject> giftsList, UIGrid grid) {
    }

    private void OnMsgBoxClosed1(object param) {
    }

    private void OnMsgBoxClosed2(object param) {
    }
}
