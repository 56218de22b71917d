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
    }

    private void TriggerOnClicked() {
    }

    private void OnBuyRing() {
    }

    private void OnSwitchPropResult(CallCenter.ResultType result, int errorCode) {
    }

    private void OnImageLoaded(string path, string name, object obj, object param) {
    }
}
