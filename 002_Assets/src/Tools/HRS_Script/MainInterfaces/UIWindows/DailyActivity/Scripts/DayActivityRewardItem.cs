/*
 * Shows the reward of the selected daily-activity box: its name and count, a sprite icon, and a
 * downloaded texture that replaces the sprite once it loads. A null reward hides the item.
 */
using UnityEngine;

public class DayActivityRewardItem : MonoBehaviour
{
    public UILabel descripLabel;
    public UITexture iconTexture;
    public UISprite rankSprite;
    public UISprite mPropIcon;

    private LotteryRewardInfo mLotterInfo;

    public void SetData(LotteryRewardInfo info)
    {
        mLotterInfo = info;
        gameObject.SetActive(info != null);
        if (info == null)
            return;
        FreshDescripLabel(info);
        ShowIcon();
    }

    private void FreshDescripLabel(LotteryRewardInfo info)
    {
        // The reward Type indexes ItemData.REWARD_NAME directly, and the label reads that name
        // followed by " x" and the count.
        descripLabel.text = ItemData.REWARD_NAME[info.Type] + " x" + info.Count;
    }

    public void OnTexLoad(string path, string name, object obj, object param)
    {
        // Loads are checked against the current reward's image path, so a load that finishes after
        // SetData has moved to another reward is ignored.
        if (mLotterInfo == null || path != mLotterInfo.Image)
            return;
        iconTexture.mainTexture = obj as Texture;
        iconTexture.gameObject.SetActive(iconTexture.mainTexture != null);
        mPropIcon.gameObject.SetActive(iconTexture.mainTexture == null);
    }
    //用贴图上的图标贴昨当选中时的图标.

    private void DownloadIconToTexture()
    {
        ResourceManager.Instance.CreateResource(mLotterInfo.Image, OnTexLoad);
    }

    private void ShowIcon()
    {
        // The sprite shows first, and the texture stays hidden until OnTexLoad receives a texture.
        // The rank mark shows only for item rewards.
        mPropIcon.spriteName = ItemData.REWARD_SPRITE[mLotterInfo.Type];
        mPropIcon.gameObject.SetActive(true);
        iconTexture.gameObject.SetActive(false);
        rankSprite.gameObject.SetActive(mLotterInfo.Type == (int)RewardType.RT_ITem);
        if (!string.IsNullOrEmpty(mLotterInfo.Image))
            DownloadIconToTexture();
    }
}
