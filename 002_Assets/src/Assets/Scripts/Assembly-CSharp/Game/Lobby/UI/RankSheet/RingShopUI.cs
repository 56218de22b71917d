/*
 * Ring shop popup for buying a ring. Init builds one RingShopItem per ring in the grid and
 * activates the panel. Clicking a ring keeps its texture and asks for confirmation, and confirming
 * sends a buy request with the session id. On success the ring leaves mRings and the panel closes,
 * reporting the remaining list and the bought texture. Any non-success server code sets a flag
 * that Update turns into a "buy more currency" alert leading to the prop shop. The close button
 * reports the list unchanged with a null texture.
 */
using System.Collections.Generic;
using UnityEngine;

public class RingShopUI : MonoBehaviour {

    public UIGrid mGridRing;

    /// <summary>
    /// The first argument is whatever object was given to Init, handed back unchanged; tex is null
    /// when the panel closes without a purchase.
    /// </summary>
    public delegate void OnClosed(object UITex, List<RingItemData> datas, Texture2D tex);
    public OnClosed OnCloseCallback;

    private List<UnityEngine.GameObject> mListRings;
    private bool bPopMsgBoxBuyDiamond = false;
    private bool bPopMsgBoxBuyGold = false;
    private object mUITex;
    private bool mHasRing;
    private Texture2D mBoughtRingTex;
    private List<RingItemData> mRings;
    /// <summary>
    /// Session id sent with every buy request.
    /// </summary>
    private long mSessionId;

    /// <summary>
    /// Rebuilds the grid from ringList and keeps that same list object, so a purchase removes the
    /// ring from the caller's list too.
    /// </summary>
    public void Init(long session_id, List<RingItemData> ringList, object ui_texture, bool has_ring) {
        mSessionId = session_id;
        mRings = ringList;
        mUITex = ui_texture;
        mHasRing = has_ring;
        mListRings = new List<UnityEngine.GameObject>();
        AddGiftsToList(ringList, mGridRing, mListRings);
        gameObject.SetActive(true);
    }

    private void TriggerOnCloseClicked() {
        if (OnCloseCallback != null)
            OnCloseCallback(mUITex, mRings, null);
    }

    // 买到戒指: 带着剩下的戒指和买到的图片关闭
    private void TriggerOnRingBought(List<RingItemData> datas, Texture2D tex) {
        if (OnCloseCallback != null)
            OnCloseCallback(mUITex, datas, tex);
        // Items are destroyed after the callback, so the callback can still read the rows.
        DestroyCurrentItems(mListRings, mGridRing);
        gameObject.SetActive(false);
    }

    private void OnClickClose() {
        TriggerOnCloseClicked();
        DestroyCurrentItems(mListRings, mGridRing);
        gameObject.SetActive(false);
    }

    private void AddGiftsToList(List<RingItemData> giftsList, UIGrid grid, List<UnityEngine.GameObject> objList) {
        DestroyCurrentItems(objList, grid);
        // Rows are named ring0, ring1 and so on in list order.
        for (int i = 0; i < giftsList.Count; i++)
            AddListItemToParent("ring" + i, giftsList[i], grid.transform, objList);
    }

    private void AddListItemToParent(string name, RingItemData itemData, UnityEngine.Transform parent, List<UnityEngine.GameObject> objList) {
        GameObject go = NGUITools.AddChild(parent.gameObject, (GameObject)Resources.Load("UI/RankSheet/RingShopItem"));
        go.name = name;
        RingShopItem item = go.GetComponent<RingShopItem>();
        item.SetData(itemData, this);
        item.mOnRingShopItemClickedCallback = OnBuyRing;
        objList.Add(go);
    }

    // 选中一枚戒指: 先确认
    private void OnBuyRing(RingItemData data, Texture2D tex) {
        // Kept until the reply so the close callback can return the bought ring's image.
        mBoughtRingTex = tex;
        // data is given as the alert's parameter, so OnClickConfirm knows which ring was chosen.
        MessageBox.AlertBuyRing("", "确定购买{0}吗？", data.name, OnClickConfirm, data, null, null);
    }

    private void BuyRing(RingItemData data) {
        // data goes along as the request parameter so the reply can tell which ring it answers.
        CallCenter.Instance.GetModule<ILover>().RequestBuyRingItem(data.item_id, data.currency_type, data.price, mSessionId, OnBuyRingReplyCallback, data);
    }

    private void OnClickConfirm(object o) {
        BuyRing((RingItemData)o);
    }

    private void OnBuyRingReplyCallback(CallCenter.ResultType res, int errorCode, object param) {
        RingItemData data = (RingItemData)param;
        // A call-level failure shows the generic alert and leaves the panel open.
        if (res != CallCenter.ResultType.SUCCEED) {
            UIHelper.AlertCallResult(res);
            return;
        }
        if (errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS) {
            // 钱不够: 下一帧提示去买
            bPopMsgBoxBuyGold = data.currency_type == 1;
            bPopMsgBoxBuyDiamond = data.currency_type != 1;
            return;
        }
        mHasRing = true;
        // Removes this ring from the shared list before that list is reported as the remaining
        // rings.
        mRings.Remove(data);
        TriggerOnRingBought(mRings, mBoughtRingTex);
    }


    /// <summary>
    /// Each flag set by a reply shows one alert and is then cleared, so an alert is never repeated.
    /// </summary>
    private void Update() {
        if (bPopMsgBoxBuyGold) {
            bPopMsgBoxBuyGold = false;
            MessageBox.Alert("", "金币不足，去买一些吗？", OnMsgBoxClosed1, null);
        }
        if (bPopMsgBoxBuyDiamond) {
            bPopMsgBoxBuyDiamond = false;
            MessageBox.Alert("", "钻石不足，去买一些吗？", OnMsgBoxClosed2, null);
        }
    }

    private void OnSwitchPropResult(CallCenter.ResultType result, int errorCode) {
        UIHelper.AlertCallResult(result);
    }

    /// <summary>
    /// Destroys every tracked row and empties the list; the grid argument is not used.
    /// </summary>
    private void DestroyCurrentItems(List<UnityEngine.GameObject> giftsList, UIGrid grid) {
        foreach (GameObject go in giftsList)
            Destroy(go);
        giftsList.Clear();
    }

    // 金币不足: 去买金币
    private void OnMsgBoxClosed1(object param) {
        // Sets the prop type to gold before opening the prop shop, and pushes the current state so
        // the shop can return here.
        CommonInfo.Instance.buyPropType = BuyPropType.Gold;
        SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.BuyProp, OnSwitchPropResult);
    }

    // 钻石不足: 去买钻石
    private void OnMsgBoxClosed2(object param) {
        // Opens the prop shop without setting the prop type.
        SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.BuyProp, OnSwitchPropResult);
    }
}
