/// <summary>
/// Shows one ring in the shop grid, with its name, a free marker or a price, and an icon requested
/// from ResourceManager by the ring's icon path. A default image shows until the icon load returns
/// a Texture2D. A buy click passes the ring data and the current texture to the callback that
/// RingShopUI assigns. That texture is null while loading or when the loaded object is not a
/// Texture2D.
/// </summary>
public class RingShopItem : MonoBehaviourClicker {

    public delegate void OnRingShopItemClicked(RingItemData data, UnityEngine.Texture2D tex);

    public UILabel mLbName;
    public UITexture mRingImg;
    public UnityEngine.GameObject mFree;
    public UnityEngine.GameObject mConsume;
    public UISprite mSprCurrency;
    public UILabel mLbConsume;
    public UnityEngine.GameObject mSprDefaultImg;

    private RingItemData mData;
    private RingShopUI mParentSrc;
    public OnRingShopItemClicked mOnRingShopItemClickedCallback;

    public void SetData(RingItemData data, RingShopUI parent) {
        mData = data;
        mParentSrc = parent;
        mLbName.text = data.name;
        // A price of 0 shows the free marker; any other price shows the cost.
        mFree.SetActive(data.price == 0);
        mConsume.SetActive(data.price != 0);
        mLbConsume.text = data.price.ToString();
        mSprDefaultImg.SetActive(true);
        ResourceManager.Instance.CreateResource(data.icon, OnImageLoaded);
    }

    private void TriggerOnClicked() {
        if (mOnRingShopItemClickedCallback != null)
            mOnRingShopItemClickedCallback(mData, mRingImg.mainTexture as UnityEngine.Texture2D);
    }

    // 点击购买
    private void OnBuyRing() {
        TriggerOnClicked();
    }

    private void OnSwitchPropResult(CallCenter.ResultType result, int errorCode) {
        UIHelper.AlertCallResult(result);
    }

    // 戒指图片加载好后替换默认图
    private void OnImageLoaded(string path, string name, object obj, object param) {
        // A null or non-Texture2D result leaves the default image visible.
        mRingImg.mainTexture = obj as UnityEngine.Texture2D;
        mSprDefaultImg.SetActive(mRingImg.mainTexture == null);
    }
}
